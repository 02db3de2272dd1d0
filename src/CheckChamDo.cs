/*
 * Shows or hides two indicator objects. chamdo1 is shown when any CumNut1 object has an enabled
 * Button, and chamdo2 when any CumNut2 object is active in itself. Both checks run 0.01 seconds
 * after each enable. Current keeps the first instance, and any later duplicate destroys itself in
 * Awake.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
public class CheckChamDo : MonoBehaviour {
	public  GameObject chamdo1;
	public  GameObject chamdo2;
	public  GameObject[] CumNut1;
	public  GameObject[] CumNut2;
	public static CheckChamDo Current;

	void Awake () {
		if(Current)
			DestroyImmediate(gameObject);
		else
			Current = this;
	}
	void OnEnable () {
		StartCoroutine (TrungGian());
	}
	IEnumerator TrungGian()
	{
		yield return new WaitForSeconds (.01f);
		CheckChamDo1 ();
		CheckChamDo2 ();
	}
	public  void CheckChamDo1()
	{
		// Each non-matching entry turns the indicator off until a match turns it on and stops the
		// loop; an empty array leaves it unchanged.
		for (int i = 0; i < CumNut1.Length; i++) {
			if (CumNut1 [i].GetComponent <Button> ().enabled == true) {
				chamdo1.SetActive (true);
				break;
			}
			chamdo1.SetActive (false);
		}

	}
	public  void CheckChamDo2()
	{
		for (int i = 0; i < CumNut2.Length; i++) {
			if (CumNut2 [i].activeSelf) {
				chamdo2.SetActive(true);
				break;
			}
			chamdo2.SetActive(false);
		}

	}

}
