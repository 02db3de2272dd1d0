/*
 * Calls UI.Mokhoa 0.05 seconds after each enable, and UI.Dongkhoa as soon as the object is
 * disabled.
 */
using UnityEngine;
using System.Collections;

public class OpenCampaing : MonoBehaviour {
	public UIcontroler UI;
	public Done_GameController controler;
	void OnEnable()
	{
		StartCoroutine (trunggian());
	}
	void OnDisable()
	{
		UI.Dongkhoa ();
	}
	IEnumerator trunggian()
	{
		yield return new WaitForSeconds (0.05f);
		UI.Mokhoa();
	}
}
