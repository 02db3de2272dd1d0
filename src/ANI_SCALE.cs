/*
 * Hides itself on Awake; each enable tweens scale to 1 over 0.2 seconds, and each disable resets
 * it to 2.
 */
using UnityEngine;
using DG.Tweening;

public class ANI_SCALE : MonoBehaviour {
	void OnEnable(){
		this.transform.DOScale (1f, 0.2f);
	}
	void OnDisable()
	{
		this.transform.localScale = Vector3.one * 2;
	}
	void Awake () {
		this.gameObject.SetActive (false);
	}
}
