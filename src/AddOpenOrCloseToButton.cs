/*
 * When the attached Button is clicked, every object in close is deactivated, then every object in
 * open is activated, then sound plays if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddOpenOrCloseToButton : MonoBehaviour {

	public GameObject[] open;
	public GameObject[] close;
	public AudioSource sound;
	Button mybutton;
	// Use this for initialization
	void Start () {
		mybutton = GetComponent<Button> ();
		mybutton.onClick.AddListener (() =>OpenAndClose ());
	}
	
	/// <summary>
	/// Closing runs before opening, so an object listed in both arrays ends up active.
	/// </summary>
	void OpenAndClose(){
		for (int i = 0; i<close.Length; i++) {
			close [i].SetActive (false);
		}
		for (int i = 0; i<open.Length; i++) {
			open [i].SetActive (true);
		}
		if (sound != null) {
			sound.Play ();
		}
	}
}
