/*
 * Shows health as an Image fill. One frame after enable it stores Done_DestroyByContact.m as full
 * health, then about every 0.1 s sets the fill to current m over that figure, so 30 of 60 gives
 * 0.5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Controler_heart_image : MonoBehaviour {

	private Image myimage;
	public Done_DestroyByContact this_heart;
	private float maugoc;
	private bool giam;
	void Start () {
		myimage = GetComponent<Image>();
	}
	void OnEnable(){
		StartCoroutine(trunggian());
	}
	void Update(){
		if(giam == true)
		{
			StartCoroutine(set_heart());
		}
	}
	private IEnumerator set_heart()
	{
		// giam is cleared first so Update starts no second refresh while this one waits.
		giam=false;
		yield return new WaitForSeconds(0.1f);
		myimage.fillAmount =this_heart.m/maugoc;
		giam=true;
	}
	private IEnumerator trunggian()
	{
		yield return null;
		giam=true;
		 maugoc = this_heart.m;
	}
}
