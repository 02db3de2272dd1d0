/*
 * Shows or hides the chamdo marker based on which objects in two groups are active. On enable, it
 * also opens a sale offer once a level has been saved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BaoJalnolio : MonoBehaviour {

	public GameObject chamdo;
	public GameObject[] Get = new GameObject[9];
	public GameObject[] Get2 = new GameObject[3];


	public void Thuchien()
	{
		
		StartCoroutine (TrungGian ());
	}
	/// <summary>
	/// Waits one frame so that activations made in the same frame as Thuchien are seen. Chamdo is
	/// hidden only when all nine Get objects are active and all three Get2 objects are inactive.
	/// </summary>
	IEnumerator TrungGian()
	{
		yield return null;


		if (Get[0].gameObject.activeSelf &&
			Get[1].gameObject.activeSelf &&
			Get[2].gameObject.activeSelf &&
			Get[3].gameObject.activeSelf &&
			Get[4].gameObject.activeSelf &&
			Get[5].gameObject.activeSelf &&
			Get[6].gameObject.activeSelf &&
			Get[7].gameObject.activeSelf &&
			Get[8].gameObject.activeSelf &&
			!Get2[0].gameObject.activeSelf &&
			!Get2[1].gameObject.activeSelf &&
			!Get2[2].gameObject.activeSelf
		) {
			chamdo.gameObject.SetActive (false);
		} else {
			chamdo.gameObject.SetActive (true);


		}
	
	}
	void OnEnable()
	{
		// Runs only when the saved level_name is above 0. The offer appears two seconds later.
		if (PlayerPrefs.GetInt ("level_name") > 0) {
			StartCoroutine (ShowSaleFighter ());
		}
	}
	IEnumerator ShowSaleFighter()
	{
		yield return new WaitForSeconds (2f);
		watchtoEarnCoins.Current.SaleFighter ();


	}
}
