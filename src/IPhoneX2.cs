/*
 * Computes the screen's height-to-width ratio at start and tests it against 2; for example,
 * 2436/1125 ≈ 2.17 passes.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
public class IPhoneX2 : MonoBehaviour {

	public GameObject left;
	public GameObject right;

	public float heso;
	// Use this for initialization
	void Start () {
		float tyso = (float)Screen.height / (float)Screen.width;

		if(tyso >= 2f)
		{

		}
	}

}
