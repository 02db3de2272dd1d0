/*
 * On each enable after begindaily exists, zeroes the gold and completion values of the three daily
 * quests in PlayerPrefs.
 */
using UnityEngine;

public class Reset_daily : MonoBehaviour {

	void OnEnable () {
		if (PlayerPrefs.HasKey ("begindaily")) {
			//Set vàng nhiệm vụ daily 
			PlayerPrefs.SetInt ("gold_daily_quest1", 0);
			PlayerPrefs.SetInt ("gold_daily_quest2", 0);
			PlayerPrefs.SetInt ("gold_daily_quest3", 0);
			PlayerPrefs.SetInt ("comq1", 0);
			PlayerPrefs.SetInt ("comq2", 0);
			PlayerPrefs.SetInt ("comq3", 0);
		}
	}

}
