/*
 * Drives one tiered quest row from PlayerPrefs. "LVQ"+num_quest is the current tier index into mau
 * (targets) and tien (rewards), and "Q"+num_quest is the progress count. SetProgress redraws the
 * label, fill bar and claim button from these keys. PressGet pays the tier's reward in gold or
 * gem, advances the tier and redraws. Children are found by fixed index, so the row's hierarchy
 * must match that layout.
 */
using UnityEngine;
using UnityEngine.UI;
public class Controller_Each_Quest : MonoBehaviour {
	public AudioSource sound;
	public string [] nameOfQuest;
	public int num_quest;
	[SerializeField]
	public int [] mau;
 	public int [] tien;
	int tuso;
	int mauso;
	int tienthuong;
	public bool IsGem;
	void Awake()
	{
		// UpdateGold runs before the first redraw, and the claim button is wired to PressGet once
		// per instance.
		Done_GameController.Current.UpdateGold ();
		SetProgress ();
		transform.GetChild (1).GetChild (0).GetComponent<Button>().onClick.AddListener(PressGet);
	}
	public void SetProgress()
	{
		// Only a tier still in range loads target, reward and progress; past the last tier these
		// fields keep their previous values. Example: mau = {10, 50}, LVQ = 0 and Q = 7 show
		// "7/10" and a bar filled to 0.7.
		if (PlayerPrefs.GetInt ("LVQ" + num_quest) < mau.Length) {
			mauso = mau [PlayerPrefs.GetInt ("LVQ" + num_quest)];
			tienthuong = tien [PlayerPrefs.GetInt ("LVQ" + num_quest)];
			tuso = PlayerPrefs.GetInt ("Q" + num_quest);
			transform.GetChild (2).GetComponent<Text> ().text =nameOfQuest[0]+mau [PlayerPrefs.GetInt ("LVQ" + num_quest)].ToString ()+nameOfQuest[1];
			transform.GetChild (4).GetComponent<Text> ().text = "Progress  "+tuso.ToString () + "/" + mauso.ToString ();
			transform.GetChild (3).GetChild (0).GetComponent<Image>().fillAmount=tuso*1f/mauso;
			transform.GetChild (1).GetChild (2).GetComponent<Text>().text=tienthuong.ToString();
		} 
		// The claim button and its image turn on only when progress reaches the target, with the
		// button's first child hidden; otherwise that child shows and the button stays off.
		if (tuso >= mauso) {
			transform.GetChild (1).GetChild (0).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (0).GetComponent<Button> ().enabled = true;
			transform.GetChild (1).GetChild (0).GetComponent<Image> ().enabled = true;
		} else {
			transform.GetChild (1).GetChild (0).GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (0).GetComponent<Button> ().enabled = false;
			transform.GetChild (1).GetChild (0).GetComponent<Image> ().enabled = false;
		}
		// Once every tier is claimed, this block overrides the state set above: the bar and
		// counter hide, child 0 shows, the button is disabled, and the label shows the last
		// target.
		if (PlayerPrefs.GetInt ("LVQ" + num_quest) == mau.Length) {
			transform.GetChild (3).gameObject.SetActive (false);
			transform.GetChild (4).gameObject.SetActive (false);
			transform.GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (0).GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (0).GetComponent<Button> ().enabled = false;
			transform.GetChild (1).GetChild (0).GetComponent<Image> ().enabled = false;
			transform.GetChild (2).GetComponent<Text> ().text = nameOfQuest [0] +
			mau [mau.Length - 1].ToString () + nameOfQuest [1];
		}
	}
	public void PressGet()
	{
		string [] names=new string [3];
		int [] ints=new int [3];
		sound.Play ();
		// Pays only while a tier remains, using the tienthuong loaded by the last SetProgress; the
		// controller receives the currency name and amount as one-element arrays.
		if (PlayerPrefs.GetInt ("LVQ" + num_quest) < mau.Length) {
			if (!IsGem) {
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + tienthuong);
				names=new string [1];
				ints=new int [1];
				names[0]="gold";
				ints[0]=tienthuong;
				Done_GameController.Current.JalnolioUngNhanTien(names,ints);
			} else {
				PlayerPrefs.SetInt ("gem", PlayerPrefs.GetInt ("gem") + tienthuong);
				names=new string [1];
				ints=new int [1];
				names[0]="gem";
				ints[0]=tienthuong;
				Done_GameController.Current.JalnolioUngNhanTien(names,ints);
			}
			// Progress is not reset, so with mau = {10, 50} and Q = 12, claiming shows "12/50".
			// CheckChamDo1 then rechecks whether any quest button is still enabled.
			PlayerPrefs.SetInt ("LVQ" + num_quest, PlayerPrefs.GetInt ("LVQ" + num_quest) + 1);
			SetProgress ();
			CheckChamDo.Current.CheckChamDo1 ();
		}
		Debug.Log (" num quest"+ PlayerPrefs.GetInt ("LVQ" + num_quest));
		Done_GameController.Current.UpdateGold ();
	}
	public void TestQuest()
	{
		// Both helpers act only on quest 0: this one adds 10 progress, and the next one zeroes its
		// tier and progress.
		PlayerPrefs.SetInt ("Q" + 0, PlayerPrefs.GetInt ("Q" + 0)+10);
		SetProgress ();
	}
	public void ResetPlayPreft()
	{
		PlayerPrefs.SetInt ("LVQ" + 0,0);
		PlayerPrefs.SetInt ("Q" + 0,0);
		SetProgress ();
	}
}
