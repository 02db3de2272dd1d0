/*
 * Switches from the level menu to the CAMPAIGN view. If begindaily is not yet saved, it also
 * starts level 1 through Done_GameController.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Spine.Unity;
public class FirstPlay : MonoBehaviour
{
	public GameObject Campaign;
	public GameObject Endless;

	public GameObject sang;
	public GameObject toi;

	public GameObject toi1;
	public GameObject sang1;
	public GameObject menuLevel;
	public GameObject CAMPAIGN;

	public static FirstPlay first;

	public Done_GameController control;


	public void AutoSelect()
	{
		if (!PlayerPrefs.HasKey ("begindaily")) {
			
			CAMPAIGN.SetActive (true);

			menuLevel.SetActive (false);
			StartCoroutine (BatDau ());

		} 

		else {
			CAMPAIGN.SetActive (true);

			menuLevel.SetActive (false);

		}
	}
	/// <summary>
	/// Waits one frame between choosing level 1 and calling Khoidong. mang is set to 10000 last,
	/// after QuayLaiManChoi.
	/// </summary>
	IEnumerator BatDau()
	{
		control.luachontenman (1);
		yield return null;
		control.Khoidong ();
		control.TatChucnangKhisudung (true);

		control.QuayLaiManChoi (true);

		control.mang = 10000;
	}

}
