/*
 * Arranges the children of group[0] into centred rows spaced 2 units apart at height tungdo, each
 * child moving there over 1 + TIME seconds.
 */
using UnityEngine;
using DG.Tweening;

public class Type30 : MonoBehaviour
{
	private float tile;
	private float TIME;
	private GameObject[] group = new GameObject[1];
	private float tungdo = 2;
	void Awake ()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group [0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (0).gameObject;
	}

	void OnEnable ()
	{
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;
		// With fewer than three children, all go in one row at x = (i - (n - 1) / 2) × 2, so two
		// children land at -1 and 1. Otherwise two sit at -1 and 1, and the rest form a row 0.5
		// higher; with five children, children 2 to 4 land at -2, 0 and 2.
		if (group [0].transform.childCount < 3) {
			for (int i = 0; i < group [0].transform.childCount; i++) {
				Vector3 vitri = new Vector3 ((i - ((float)group [0].transform.childCount - 1) / 2) * 2 * tile, tungdo * tile, 0);
				group [0].transform.GetChild (i).DOMove (vitri, 1 + TIME);
			}
		} else {
			for (int i = 0; i < 2; i++) {
				Vector3 vitri = new Vector3 ((i - 0.5f) * 2, tungdo, 0);
				group [0].transform.GetChild (i).DOMove (vitri * tile, 1 + TIME);
			}
			for (int i = 2; i < group [0].transform.childCount; i++) {
				Vector3 vitri = new Vector3 ((i - 2 - ((float)group [0].transform.childCount - 3) / 2) * 2, tungdo + 0.5f, 0);
				group [0].transform.GetChild (i).DOMove (vitri * tile, 1 + TIME);

			}
		}
	}

}
