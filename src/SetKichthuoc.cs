/*
 * Each frame, stretches a beam from this object up to top. The second point of child 0's
 * LineRenderer is placed along Vector3.back at the vertical gap times 130 divided by
 * heSoTiLeManHinh. Child 1's z scale is set to that length divided by 69.47, and its y scale is
 * set to 0. For example, a gap of 2 with a ratio of 1 gives a point at z = -260 and a z scale of
 * about 3.74. isTest picks sorting order 1 or 0.
 */
using UnityEngine;

public class SetKichthuoc : MonoBehaviour {
	public Transform top;
	public bool isTest = false;
	void Start () {
		if (isTest == false) {
			transform.GetChild (0).GetComponent<LineRenderer> ().sortingOrder = 0;
		} else {
			transform.GetChild (0).GetComponent<LineRenderer> ().sortingOrder = 1;
		}
	}
	void Update () {
		transform.GetChild (0).GetComponent<LineRenderer> ().SetPosition (1, Vector3.back * (top.position.y - transform.position.y)*130f/Done_GameController.Current.heSoTiLeManHinh);
		transform.GetChild (1).localScale = new Vector3 (transform.GetChild (1).localScale.x, 0f, (top.position.y - transform.position.y) * 130f / 69.47f / Done_GameController.Current.heSoTiLeManHinh);
	}
}
