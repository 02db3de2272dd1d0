/*
 * Decides which of three offers to show, using the saved countDie, the thresholds held by
 * watchtoEarnCoins.Current, and PlayerPrefs flags. Each enable runs Trunggian, which waits five
 * seconds the first time and one frame after that. It then refreshes the offer buttons through
 * Check and auto-opens offer panels. Each panel opens at most once, guarded by its firstShow key.
 * Great opens only once Start has been shown, and Super only once Great has been shown.
 */
using UnityEngine;
using System.Collections;

public class CheckOffer : MonoBehaviour {

	public GameObject[] offer;
	public GameObject[] panelOffer;
	public GameObject MainMenu;
	public GameObject Dungtheongay;
	public GameObject MenuLevel;
	bool iskhoidong = true;

	void OnEnable()
	{
		StartCoroutine (Trunggian ());
	}
	IEnumerator Trunggian()
	{

		// iskhoidong is per instance, so only this component's first enable gets the five-second
		// wait.
		if (!iskhoidong) {
			yield return null;
		} else {
			iskhoidong = false;
			yield return new WaitForSeconds (5f); 
		}
		Check ();
		Debug.Log ("CountNumberDie_StartOffer" + "  " + RemoteSettings.GetInt ("CountDieToShowStartOffer"));
		Debug.Log ("CountNumberDie_GreatOffer" + "  " + RemoteSettings.GetInt ("CountDieToShowGreattOffer"));
		Debug.Log ("CountNumberDie_SuperOffer" + "  " + RemoteSettings.GetInt ("CountDieToShowSuperOffer"));
		// A panel opens only when countDie is strictly above the threshold, e.g. 4 deaths against
		// a threshold of 3, and that offer's key is absent.
		if (PlayerPrefs.GetInt ("countDie") > watchtoEarnCoins.Current.CountNumberDie_StartOffer
		    && !PlayerPrefs.HasKey ("StartOffer") 
		    && !PlayerPrefs.HasKey ("firstShowStart")) {
			panelOffer [0].SetActive (true);
			PlayerPrefs.SetInt ("firstShowStart", 1);
		}

		// firstShowStart may have been set just above, so a single pass can open the Start, Great
		// and Super panels together.
		if (PlayerPrefs.GetInt ("countDie") >  watchtoEarnCoins.Current.CountNumberDie_GreatOffer
		    && !PlayerPrefs.HasKey ("GreatOffer")
		    && !PlayerPrefs.HasKey ("firstShowGreat") && PlayerPrefs.HasKey("firstShowStart")) {
			
			panelOffer [1].SetActive (true);
			PlayerPrefs.SetInt ("firstShowGreat", 1);
			}

		if (PlayerPrefs.GetInt ("countDie") > watchtoEarnCoins.Current.CountNumberDie_SuperOffer
		    && !PlayerPrefs.HasKey ("SuperOffer")
		    && !PlayerPrefs.HasKey ("firstShowSuper") && PlayerPrefs.HasKey("firstShowGreat")) {
				
						
						panelOffer [2].SetActive (true);
						PlayerPrefs.SetInt ("firstShowSuper", 1);
				}

	}

	public void Check()
	{

		// For each tier past its threshold, a present offer key hides both the button and the
		// panel; otherwise only the button is shown. At or below the threshold, nothing is
		// changed.
		if (PlayerPrefs.GetInt ("countDie") >  watchtoEarnCoins.Current.CountNumberDie_StartOffer) {
			if (PlayerPrefs.HasKey ("StartOffer")) {
				offer [0].SetActive (false);
				panelOffer [0].SetActive (false);
			} else {
				offer [0].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt ("countDie") >  watchtoEarnCoins.Current.CountNumberDie_GreatOffer) {
			if (PlayerPrefs.HasKey ("GreatOffer")) {
				offer [1].SetActive (false);
				panelOffer [1].SetActive (false);
			} else {
				offer [1].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt ("countDie") >  watchtoEarnCoins.Current.CountNumberDie_SuperOffer) {
			if (PlayerPrefs.HasKey ("SuperOffer")) {
				offer [2].SetActive (false);
				panelOffer [2].SetActive (false);
			} else {
				offer [2].gameObject.SetActive(true);
			}
		}

		// Past level 3, the 30-day pack screen replaces the main menu a single time, guarded by
		// OpenPack30ngay.
		if (PlayerPrefs.GetInt ("level_name") > 3 && !PlayerPrefs.HasKey("OpenPack30ngay")) {
				PlayerPrefs.SetInt ("OpenPack30ngay", 1);
				MainMenu.SetActive (false);
				Dungtheongay.SetActive (true);
		}

	}


}
