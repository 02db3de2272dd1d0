/*
 * Shakes the camera for one second on request. OnShake only sets a flag, and the next Update runs
 * the tween once and clears the flag.
 */
using UnityEngine;
using DG.Tweening;

public class CameraController : MonoBehaviour {
	
	public bool IsShake;

	public static CameraController Instance = null;
	void Awake()
	{
		if (Instance == null) {
			Instance = this;
		}
	}

	void Update () {

		if (IsShake == true) {
			PurkCamera ();
			IsShake = false;
		}
	}

	public virtual void OnShake()
	{
		
			IsShake = true;

	}

	protected virtual void PurkCamera()
	{
		transform.DOShakePosition (1, 1f, 10, 90, false, true);
	}
}
