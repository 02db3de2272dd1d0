/*
 * Fires the player's bullets on a timer, choosing one of twelve spread patterns from the game
 * controller's dan value. Update turns that value into k and, while the gate x is true, starts the
 * matching coroutine. The coroutine closes the gate, waits waitdan seconds, instantiates its
 * bullets from the dan prefabs at trans[0] with trans rotations for angled shots, parents them
 * under chuadan and reopens the gate. As a result only one pattern is pending at a time, and
 * volleys come about every waitdan seconds plus a frame.
 */
using UnityEngine;
using System.Collections;

public class Shoot_Player1 : MonoBehaviour {
	/// <summary>
	/// Recomputed every frame from the controller, so any value written elsewhere is replaced
	/// before use; 0 to 11 select Shoot1 to Shoot12.
	/// </summary>
	[HideInInspector]
	public int k;
	/// <summary>
	/// Bullet prefabs: dan[0] is the straight shot, and each higher index is used with the trans
	/// entry of the same index for its rotation. Shoot7 and the later patterns read up to dan[4],
	/// so they need at least five entries.
	/// </summary>
	public GameObject[] dan;
	public Transform chuadan;
	Done_GameController gameController;
	/// <summary>
	/// Update may start a pattern only while this is true; each coroutine clears it before its wait
	/// and sets it again after spawning.
	/// </summary>
	public bool x = true;
	/// <summary>
	/// Update reads gameController every frame, so the object tagged GameController must carry
	/// Done_GameController before this starts.
	/// </summary>
	void Start(){
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent <Done_GameController>();
		}
		if (gameController == null) {
			Debug.Log ("Cannot find 'GameController' script");
		}
	}

	void Update(){
		// dan counts from 1, so dan 1 gives k 0 and Shoot1; values below 1 or above 12 match no
		// branch and fire nothing.
		k = gameController.dan - 1;
		// StartCoroutine runs the coroutine up to its first yield at once, so x is already false
		// when Update returns and the next frame cannot start a second pattern.
		if (x) {
			if (k == 0) {
				StartCoroutine (Shoot1 ());
			} else if (k == 1) {
				StartCoroutine (Shoot2 ());
			} else if (k == 2) {
				StartCoroutine (Shoot3 ());
			} else if (k == 3) {
				StartCoroutine (Shoot4 ());
			} else if (k == 4) {
				StartCoroutine (Shoot5 ());
			} else if (k == 5) {
				StartCoroutine (Shoot6 ());
			} else if (k == 6) {
				StartCoroutine (Shoot7 ());
			} else if (k == 7) {
				StartCoroutine (Shoot8 ());
			} else if (k == 8) {
				StartCoroutine (Shoot9 ());
			} else if (k == 9) {
				StartCoroutine (Shoot10 ());
			} else if (k == 10) {
				StartCoroutine (Shoot11 ());
			} else if (k == 11) {
				StartCoroutine (Shoot12 ());
			}

		}
	}
	/// <summary>
	/// Every spawn position comes from trans[0]; trans[1] to trans[4] only lend rotations for
	/// angled shots.
	/// </summary>
	public Transform[] trans = new Transform[7];
	public float waitdan = 1f;
	/// <summary>
	/// Scratch references to the bullets just made; each pattern overwrites them and uses at most
	/// ten slots.
	/// </summary>
	GameObject[] dandich = new GameObject[20];
	IEnumerator Shoot1(){
		x = false;
		// The pattern is fixed when the coroutine starts, so a change of dan during this wait
		// shows only on the next volley.
		yield return new WaitForSeconds (waitdan);
		dandich[0] = Instantiate (dan[0], trans[0].position, trans[0].rotation);
		dandich[0].transform.SetParent (chuadan);
		// Set after SetParent, so the (1, 2, 1) scale is relative to chuadan rather than to the
		// world.
		dandich[0].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		x = true;
	}
	IEnumerator Shoot2(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			// (i - 0.5) / 10 gives -0.05 and 0.05 on x; subtracting it puts the two straight
			// bullets at +0.05 and -0.05 from trans[0].
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot3(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 3; i++) {
			// (i - 1) / 10 gives -0.1, 0 and 0.1, a centred row of three bullets.
			Vector3 vectori = new Vector3 ((i - 1f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot4(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 3; i++) {
			// Three bullets from one point: dan[0], dan[1] and dan[2], each turned by the trans
			// rotation of the same index.
			dandich [i] = Instantiate (dan[i], trans[0].position, trans[i].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot5(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// i 2 spawns dan[1] with trans[1]'s rotation at x +0.05 (offset (2 - 2 - 0.5) / 10 =
		// -0.05, subtracted), and i 3 spawns dan[2] with trans[2]'s rotation at x -0.05.
		for (int i = 2; i < 4; i++) {
			Vector3 vectori = new Vector3 ((i - 2 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 1], trans[0].position-vectori, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot6(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 3; i++) {
			Vector3 vectori = new Vector3 ((i - 1f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// The same two angled bullets as Shoot5, reached through i - 2 because i starts at 3.
		for (int i = 3; i < 5; i++) {
			Vector3 vectori = new Vector3 ((i - 3 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 2], trans[0].position-vectori, trans[i - 2].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot7(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 2; i < 4; i++) {
			Vector3 vectori = new Vector3 ((i - 2 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 1], trans[0].position-vectori, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// i - 1 maps i 4 and 5 to dan[3] and dan[4] with the same ±0.05 spacing, for six bullets
		// in all.
		for (int i = 4; i < 6; i++) {
			Vector3 vectori = new Vector3 ((i - 4 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 1], trans[0].position-vectori, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot8(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 3; i++) {
			Vector3 vectori = new Vector3 ((i - 1f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 3; i < 5; i++) {
			Vector3 vectori = new Vector3 ((i - 3 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 2], trans[0].position-vectori, trans[i - 2].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// i - 2 maps i 5 and 6 to dan[3] and dan[4], for seven bullets in all.
		for (int i = 5; i < 7; i++) {
			Vector3 vectori = new Vector3 ((i - 5 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 2], trans[0].position-vectori, trans[i - 2].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot9(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// Four angled bullets, dan[1] to dan[4] with matching trans rotations, all from trans[0]
		// with no offset.
		for (int i = 2; i < 6; i++) {
			dandich [i] = Instantiate (dan[i - 1], trans[0].position, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// i - 5 maps i 6 and 7 back to dan[1] and dan[2], adding a second bullet at each of those
		// two angles with a ±0.05 x offset; eight bullets in all.
		for (int i = 6; i < 8; i++) {
			Vector3 vectori = new Vector3 ((i - 6 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot10(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 2; i < 6; i++) {
			dandich [i] = Instantiate (dan[i - 1], trans[0].position, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 6; i < 8; i++) {
			Vector3 vectori = new Vector3 ((i - 6 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		// i - 5 maps i 8 and 9 to dan[3] and dan[4] with ±0.05 offsets, for ten bullets.
		for (int i = 8; i < 10; i++) {
			Vector3 vectori = new Vector3 ((i - 8 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	/// <summary>
	/// Spawns the same ten bullets as Shoot10.
	/// </summary>
	IEnumerator Shoot11(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		for (int i = 0; i < 2; i++) {
			Vector3 vectori = new Vector3 ((i - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 2; i < 6; i++) {
			dandich [i] = Instantiate (dan[i - 1], trans[0].position, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 6; i < 8; i++) {
			Vector3 vectori = new Vector3 ((i - 6 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 8; i < 10; i++) {
			Vector3 vectori = new Vector3 ((i - 8 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
	IEnumerator Shoot12(){
		x = false;
		yield return new WaitForSeconds (waitdan);
		// This loop fills slots 0 to 2 and the next one starts at 2, so slot 2 is reassigned while
		// the bullet first made there stays in the scene; eleven bullets are spawned in all.
		for (int i = 0; i < 3; i++) {
			Vector3 vectori = new Vector3 ((i - 1f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[0], trans[0].position-vectori, trans[0].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 2; i < 6; i++) {
			dandich [i] = Instantiate (dan[i - 1], trans[0].position, trans[i - 1].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 6; i < 8; i++) {
			Vector3 vectori = new Vector3 ((i - 6 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		for (int i = 8; i < 10; i++) {
			Vector3 vectori = new Vector3 ((i - 8 - 0.5f) / 10f, 0, 0);
			dandich [i] = Instantiate (dan[i - 5], trans[0].position-vectori, trans[i - 5].rotation);
			dandich[i].transform.SetParent (chuadan);
			dandich[i].GetComponent<Transform> ().localScale = new Vector3 (1, 2, 1);
		}
		x = true;
	}
}
