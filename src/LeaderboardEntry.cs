/*
 * Displays one leaderboard row. Leaderboard fills the string fields right after instantiating it,
 * and Start, which runs later, copies them into the Text components and requests a 50×50 Facebook
 * picture.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using System.Collections.Generic;
using Facebook.Unity;

public class LeaderboardEntry : MonoBehaviour {

	[HideInInspector]
	public string Rankstring;
	[HideInInspector]
	public string UserNamestring;
	[HideInInspector]
	public string Scorestring;
	[HideInInspector]
	public string Levelstring;
	[HideInInspector]
	public string Starstring;
	[HideInInspector]
	public string facebookID = string.Empty;
	//Create all the Text objects
	public Text Rank;
	public Text Score;
	public Text Star;
	public Text Level;
	public Text UserName;
	public Image ProfilePic;

	void Start () {
		// Set all the Text objects from the local strings
		Rank.text = Rankstring;
		// A name longer than 15 characters is cut to 15 and then at its last space, if that space
		// is not at index 0. For example, "Player Name Longer" becomes "Player Name Lon" and then
		// "Player Name". Without such a space the 15-character cut stays.
		if(UserNamestring.Length > 15){
			UserNamestring = UserNamestring.Remove(15);
			int lastSpace = UserNamestring.LastIndexOf(" ");
			if (lastSpace > 0)
				UserNamestring = UserNamestring.Remove(lastSpace);
			UserName.text = UserNamestring;
		}
		else{
			UserName.text = UserNamestring;
		}
		Score.text = Scorestring;
		Star.text = Starstring;
		Level.text = Levelstring;
		// The picture loads asynchronously, so the row first shows without it and ProfilePic is
		// set only when the Graph request succeeds.
		FB.API (Util.GetPictureURL (facebookID, 50, 50), HttpMethod.GET, FuntionGetProfilePic);
	}

	private void FuntionGetProfilePic(IGraphResult result)
	{

		if (result.Error == null) {
			ProfilePic.sprite = Sprite.Create (result.Texture, new Rect (0, 0, result.Texture.width, result.Texture.height), new Vector2 (0, 0));
		} else {
			Debug.Log ("error load img");
		}
	}

}
