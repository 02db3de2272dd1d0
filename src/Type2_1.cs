/*
 * Flies two hazard groups from the right and left screen edges into blocks of columns on each side
 * of centre. It then sets the inherited timerun and delay1 and calls Run on the group pair. Turn1
 * and Turn2 run side by side as coroutines. Each one snaps all its children to a start point, then
 * releases a column of five every 0.1 s.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Type2_1 : LV1_W1_ALL
{
	private float tile;
	/// <summary>
	/// Base flight time. Ship row r of a column takes timespace - (5 - r) × timewait, for example
	/// 2.5 s for the top row and 2.9 s for the bottom.
	/// </summary>
	private const float timespace = 3f;
	private const float timewait = 0.1f;
	/// <summary>
	/// Stagger between ships of one column, so the top ship lands at 2.5 s and the bottom one at
	/// 0.8 + 2.9 = 3.7 s after its column is released.
	/// </summary>
	private const float timewait2 = 0.2f;
	private const float timewait3 = 0.1f;
	private GameObject[] group = new GameObject[2];

	void Awake ()
	{

		// group[1] feeds Turn2 on the left and group[0] feeds Turn1 on the right.
		group [1] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (1).gameObject;
		group [0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (0).gameObject;
	}

	void OnEnable ()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		StartCoroutine (Turn1 (group [0]));
		StartCoroutine (Turn2 (group [1]));
		timerun = 0.8f;
		delay1 = 10;
		Run (group);
    }

    IEnumerator Turn1 (GameObject group1)
	{
		// The array holds 20 children; slots from k upward stay null, and the null checks below
		// skip them.
		int k = group1.transform.childCount;
		GameObject[] hazards = new GameObject[20];
		for (int i = 0; i < k; i++) {
			hazards [i] = group1.transform.GetChild (i).gameObject;
			hazards [i].transform.position = new Vector3 (4.5f, -1.4f, 0) * tile;
		}
		// Columns are released 0.1 s apart and sit at x = 0, 0.7, 1.4 and 2.1. Rows are y = (4 -
		// row) × 0.7, from 2.8 down to 0.
		yield return new WaitForSeconds (timewait);
		for (int i = 0; i < 5; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (0, (4 - i) * 0.7f, 0)) * tile, timespace - (5 - i) * timewait)
					.SetDelay (i * timewait2)
					.SetEase (Ease.Linear);
		}
		yield return new WaitForSeconds (timewait);
		for (int i = 5; i < 10; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (0.7f, (9 - i) * 0.7f, 0)) * tile, timespace - (10 - i) * timewait)
					.SetDelay ((i - 5) * timewait2)
					.SetEase (Ease.Linear);
		}
		yield return new WaitForSeconds (timewait);
		for (int i = 10; i < 15; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (1.4f, (14 - i) * 0.7f, 0)) * tile, timespace - (15 - i) * timewait)
					.SetDelay ((i - 10) * timewait2)
					.SetEase (Ease.Linear);
		}
		yield return new WaitForSeconds (timewait);
		// The last column runs only to k, so a group of fewer than 16 children leaves it empty.
		for (int i = 15; i < k; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (2.1f, (19 - i) * 0.7f, 0)) * tile, timespace - (20 - i) * timewait)
					.SetDelay ((i - 15) * timewait2)
					.SetEase (Ease.Linear);
		}
	}

	/// <summary>
	/// Mirror of Turn1: it starts from (-4.5, -1.4) and fills three columns at x = -0.7, -1.4 and
	/// -2.1 with up to 15 children.
	/// </summary>
	IEnumerator Turn2 (GameObject group1)
	{
		int k = group1.transform.childCount;
		GameObject[] hazards = new GameObject[15];
		for (int i = 0; i < k; i++) {
			hazards [i] = group1.transform.GetChild (i).gameObject;
			hazards [i].transform.position = new Vector3 (-4.5f, -1.4f, 0) * tile;
		}
		yield return new WaitForSeconds (timewait);
		for (int i = 0; i < 5; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-0.7f, (4 - i) * 0.7f, 0)) * tile, timespace - (5 - i) * timewait)
					.SetDelay (i * timewait2)
					.SetEase (Ease.Linear);
		}
		yield return new WaitForSeconds (timewait);
		for (int i = 5; i < 10; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-1.4f, (9 - i) * 0.7f, 0)) * tile, timespace - (10 - i) * timewait)
					.SetDelay ((i - 5) * timewait2)
					.SetEase (Ease.Linear);
		}
		yield return new WaitForSeconds (timewait);
		for (int i = 10; i < k; i++) {
			if (hazards [i] != null)
				hazards [i].transform.DOMove ((new Vector3 (-2.1f, (14 - i) * 0.7f, 0)) * tile, timespace - (15 - i) * timewait)
					.SetDelay ((i - 10) * timewait2)
					.SetEase (Ease.Linear);
		}
	}
}
