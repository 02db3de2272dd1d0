/*
 * Moves two hazard groups from the lower corners into blocks of columns on each side of centre,
 * with every ship moving at once over 2 + TIME seconds. Afterwards it calls the inherited Run only
 * when the EnemyLevel1_2 on the parent's second child has isfindPlayer false and isdanduoi 0.
 */
using DG.Tweening;
using UnityEngine;

public class Type3 : LV1_W1_ALL
{
	private float tile;
	private float TIME;
	/// <summary>
	/// Reset to 2 on disable because OnEnable adds TIME to it. Without the reset, each re-enable
	/// would lengthen the flight again.
	/// </summary>
	private float timespace = 2;
	private GameObject[] group2 = new GameObject[2];

	void Awake ()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		// The second child of group1 goes to Turn1 on the left, and the first child goes to Turn2
		// on the right.
		group2 [0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (1).gameObject;
		group2 [1] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (0).gameObject;
	}

	void OnDisable ()
	{
		timespace = 2;
	}

	void OnEnable ()
	{
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;
		timespace += TIME;
		Turn1 (group2 [0]);
		Turn2 (group2 [1]);
		timerun = 0.7f;
		delay1 = 5;
		if (!transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2> ().isdanduoi==0)
        {
            Run(group2);

        }
	}

	/// <summary>
	/// Columns sit at x = -0.7 (5 rows), -1.4 (4 rows) and -2.1 (the rest), with rows stepping 0.7
	/// down from 2.8.
	/// </summary>
	void Turn1 (GameObject group1)
	{
		int k = group1.transform.childCount;
		GameObject[] hazards = new GameObject[40];
		for (int i = 0; i < k; i++) {
			hazards [i] = group1.transform.GetChild (i).gameObject;
			hazards [i].transform.position = new Vector3 (-3.5f, -3, 0) * tile;
		}
		for (int i = 0; i < 5; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-0.7f, (4 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
		for (int i = 5; i < 9; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-1.4f, (9 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
		// The height of this column depends on k: with k = 12, children 9 to 11 land at y = 2.8,
		// 2.1 and 1.4.
		for (int i = 9; i < k; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-2.1f, (k + 1 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
	}

	void Turn2 (GameObject group1)
	{
		int k = group1.transform.childCount;
		GameObject[] hazards = new GameObject[40];
		for (int i = 0; i < k; i++) {
			hazards [i] = group1.transform.GetChild (i).gameObject;
			hazards [i].transform.position = new Vector3 (3.5f, -3, 0) * tile;
		}
		// The centre column takes six ships, so the sixth lands at y = -0.7, below the bottom of
		// the other columns.
		for (int i = 0; i < 6; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (0, (4 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
		for (int i = 6; i < 11; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (0.7f, (10 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
		for (int i = 11; i < 15; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (1.4f, (15 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
		// As in Turn1, the top of this column sits at 2.8 only for certain k; with k = 18,
		// children 15 to 17 land at 2.8, 2.1 and 1.4.
		for (int i = 15; i < k; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (2.1f, (k + 1 - i) * 0.7f, 0)) * tile, timespace)
					.SetDelay (0)
					.SetEase (Ease.Linear);
		}
	}
}
