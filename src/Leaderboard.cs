/*
 * Shows the GameSparks leaderboard and the player's own entry when Facebook is logged in, and a
 * login prompt otherwise. Enabling the object, or the login button after a fixed delay, triggers
 * two independent requests. One spawns up to 20 row prefabs into the grid and grows its height.
 * The other fills the player's own text fields and loads their Facebook picture. Spawned rows are
 * kept in entries so they can be destroyed before a reload.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using System.Collections.Generic;
using SimpleJSON;
using Facebook.Unity;

public class Leaderboard : MonoBehaviour {

	public GameObject LB_Prefab;
	// where we spawn the Prefab, also our content SizeFitter	
	public GameObject leaderboardGrid;
	public Image img_avt;
	public Text userName;
	public Text rank;
	public Text Level;
	public Text Star;
	public Text score;

	/// <summary>
	/// Number of rows added by the last successful fetch; while it is above zero, GetLeaderboard
	/// does nothing, so the list is fetched only once.
	/// </summary>
	private int num_entry = 0;
	// the list of the created entry objects
	public List<GameObject> entries = new List<GameObject>();
	public GameObject Logined;
	public GameObject notLogin;
	public FB_Controller FBobj;
	void Awake()
	{
		
	}
	void OnEnable () {
		if (FB.IsLoggedIn)
		{
			Logined.SetActive(true);
			GetLeaderboard();
			GetMyInfo();
		}
		else
		{
			notLogin.SetActive(true);
		}
	
	}

	public void LoginFB()
	{
		FBobj.setInit();
		// Facebook login is asynchronous, so the panels are swapped only by a check three seconds
		// later; if login has not finished by then, nothing changes.
		Invoke("initleaderboard",3f);
	}
	void initleaderboard()
	{
		if (FB.IsLoggedIn)
		{
			Logined.SetActive(true);
			notLogin.SetActive(false);
			GetLeaderboard();
			GetMyInfo();
		}
	}
	public void GetLeaderboard ()
	{
		if (num_entry <=0)
		{
		// clear the current entries
		for (int i = 0; i < entries.Count; i++)
		{
			Destroy(entries[i]);
		}
		entries.Clear();
		num_entry = 0;

		new LeaderboardDataRequest().SetEntryCount(20).SetLeaderboardShortCode("LEADERBOARD").Send((response) => {
			if (!response.HasErrors) {
				Debug.Log("Found Leaderboard Data...");

					foreach(LeaderboardDataResponse._LeaderboardData entry in response.Data)
				{
						num_entry++;
						GameObject entryObject = Instantiate(LB_Prefab, Vector3.zero, Quaternion.identity);
						// Parenting to the grid lets its layout place the row, and the scale is
						// reset to 1 after reparenting.
						entryObject.transform.parent = leaderboardGrid.transform;
						entryObject.transform.localScale = new Vector3(1f, 1f, 1f);
						entryObject.GetComponent<LeaderboardEntry>().Rankstring = entry.Rank.ToString();
						entryObject.GetComponent<LeaderboardEntry>().UserNamestring = entry.GetStringValue("userName");
						entryObject.GetComponent<LeaderboardEntry>().Scorestring = entry.GetNumberValue("MAX-SCORE").ToString();
						entryObject.GetComponent<LeaderboardEntry>().Starstring = entry.GetNumberValue("MAX-STAR").ToString();
						entryObject.GetComponent<LeaderboardEntry>().Levelstring = entry.GetNumberValue("MAX-LEVEL").ToString();
						entryObject.GetComponent<LeaderboardEntry>().facebookID = entry.ExternalIds.GetString("FB");
						entries.Add(entryObject);
					
				}
						// Adds 150 units of height per row to the grid's current height, so 20
						// rows add 3000.
						leaderboardGrid.transform.GetComponent<RectTransform>().sizeDelta += new Vector2(0, num_entry * 150); 
			 
			} else {
				Debug.Log(  "Error Retrieving Leaderboard Data...");
			}
		});
		}

	}

	public void GetMyInfo ()
	{
		new GetLeaderboardEntriesRequest().SetLeaderboards(new List<string>(){"LEADERBOARD"}).Send((response) =>
			{
				if (!response.HasErrors) {
				// The response is read as raw JSON, with the player's entry under the LEADERBOARD
				// key; the 128×128 picture request goes out before the text fields are filled.
				var data = JSON.Parse(response.JSONString);
				string facebookID = data["LEADERBOARD"]["externalIds"]["FB"];
				FB.API (Util.GetPictureURL (facebookID, 128, 128), HttpMethod.GET, FuntionGetProfilePic);
				userName.text = data["LEADERBOARD"]["userName"];
				rank.text = data["LEADERBOARD"]["rank"];
					score.text = data["LEADERBOARD"]["MAX-SCORE"];
					Level.text = data["LEADERBOARD"]["MAX-LEVEL"];
				Star.text = data["LEADERBOARD"]["MAX-STAR"];
				}

			});
	}
	private void FuntionGetProfilePic(IGraphResult result)
	{
		
		if (result.Error == null) {
			// Uses the whole texture, with the pivot at the bottom-left corner (0,0).
			img_avt.sprite = Sprite.Create (result.Texture, new Rect (0, 0, result.Texture.width, result.Texture.height), new Vector2 (0, 0));
		} else {
			Debug.Log ("error load img");
		}
	}

}
