/*
 * One second after each enable, flies the object back and forth forever along a fixed five-point
 * curve.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Controler_Chicken_home : MonoBehaviour {
	public float y;
	Tween bay;
	void OnEnable() {
		StartCoroutine (khoidong());
	}
	void OnDisable() {
		// The looping path is killed here; the next OnEnable starts it again.
		if (bay != null)
			bay.Kill ();
	}
	IEnumerator khoidong()
	{
		yield return new WaitForSeconds (1);
		// Waypoints span x from -2.25 to 1.35, with y shifted by the inspector value y and z kept
		// at the current depth; with y = 0 the peak is 2.7.
		Vector3 [] quelo=new Vector3[5]{
			new Vector3 (-2.25f, 2.3f+y, transform.position.z),
			new Vector3 (-1.35f, 2.7f+y, transform.position.z),
			new Vector3 (-0.45f, 2.3f+y, transform.position.z),
			new Vector3 (0.45f, 2.1f+y, transform.position.z),
			new Vector3 (1.35f, 2.3f+y, transform.position.z)
		};
		transform.position = quelo [0];
		// CatmullRom curves through the points; each pass takes 10 seconds, and Yoyo with -1 loops
		// reverses at each end without stopping.
		bay = transform.DOPath (quelo, 10, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetLoops (-1, LoopType.Yoyo);
	}
}
