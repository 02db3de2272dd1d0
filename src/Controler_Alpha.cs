/*
 * On each enable, switches on the Animator and plays Ready, then Go one second later; either sound
 * is skipped if unset.
 */
using UnityEngine;
using System.Collections;

public class Controler_Alpha : MonoBehaviour
{
	Animator myani;
	
	[HideInInspector]
	public AudioSource Ready;
	[HideInInspector]
	public AudioSource Go;

	void OnEnable ()   
	{
		myani = gameObject.GetComponent<Animator>();
		myani.enabled = true;
		StartCoroutine(Sound());
	}
	
	IEnumerator Sound()
	{
		if (Ready != null)
		Ready.Play ();
		yield return new WaitForSeconds (1f);
		if (Go != null)
		Go.Play ();
	}
}
