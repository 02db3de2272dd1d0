/*
 * Flies 40 ships, taken from the first child of the group1-tagged object, in four mirrored waves
 * into a block of five rows. OnEnable reads the TIME slowdown, Tachnhom splits the ships into
 * eight arrays of five, and the thuchien coroutine launches one wave per second, each wave pairing
 * two of those arrays. In every wave, one array follows a scaled CatmullRom curve and the other
 * follows its mirror across x = 0. A delayed DOMove then carries each ship to its column slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Type29 : MonoBehaviour
{
	/// <summary>
	/// Screen scale factor read once in Awake; every path point and slot position is multiplied by
	/// it before tweening.
	/// </summary>
	private float tile;
	/// <summary>
	/// Per-level slowdown added to each path duration and to the follow-up DOMove delays, so the slot
	/// move starts as the path tween ends.
	/// </summary>
	private float TIME;
	private GameObject[] group = new GameObject[1];
	/// <summary>
	/// Flat list of the 40 children of group[0] in child order, filled by Tachnhom; enemy0 to
	/// enemy7 hold the same objects five at a time.
	/// </summary>
	private GameObject[] enemy = new GameObject[40];
	private GameObject[] enemy0 = new GameObject[5];
	private GameObject[] enemy1 = new GameObject[5];
	private GameObject[] enemy2 = new GameObject[5];
	private GameObject[] enemy3 = new GameObject[5];
	private GameObject[] enemy4 = new GameObject[5];
	private GameObject[] enemy5 = new GameObject[5];
	private GameObject[] enemy6 = new GameObject[5];
	private GameObject[] enemy7 = new GameObject[5];
	void Awake ()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		// Only the first child of the group1 object is used; its children are the 40 ships split
		// up by Tachnhom.
		group [0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (0).gameObject;
	}

	/// <summary>
	/// Each Nhom call starts one second after the previous one, and its path is one second shorter
	/// (4, 3, 2, 1 plus TIME). As a result, all four waves finish their paths at about the same
	/// moment, 4 + TIME + i * 0.1 seconds after enabling.
	/// </summary>
	IEnumerator thuchien ()
	{
		Nhom1 (enemy0, enemy1);
		yield return new WaitForSeconds (1f);
		Nhom2 (enemy2, enemy3);
		yield return new WaitForSeconds (1f);
		Nhom3 (enemy4, enemy5);
		yield return new WaitForSeconds (1f);
		Nhom4 (enemy6, enemy7);
	}

	void OnEnable ()
	{
		// TIME is read from the EnemyLevel1_2 on the parent's second child on every enable, before
		// any tween is built. Tachnhom must run before the coroutine so that the eight arrays are
		// filled.
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;
		Tachnhom ();
		StartCoroutine (thuchien ());
	}

	/// <summary>
	/// Ship i of each array ends in slot row y = 2.8 - i * 0.7, which runs from 2.8 down to 0; this
	/// wave's columns sit at x = 2.45 and -2.45.
	/// </summary>
	void Nhom1 (GameObject[] enemy, GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] path = {
				new Vector3 (-3.766757f, 3.417083f, 90),
				new Vector3 (1.677356f, 2.674003f, 90),
				new Vector3 (2.48481f, -0.2006593f, 90),
				new Vector3 (1.251391f, -2.449243f, 90),
				new Vector3 (-1.38995f, -2.527505f, 90),
				new Vector3 (-2.485617f, -1.001397f, 90)
			};
			// The path array is rebuilt on every pass of the outer loop, so this scaling never
			// compounds.
			for (int j = 0; j < path.Length; j++) {
				path [j] *= tile;
			}
			// Snapping to the first point keeps the ship from jumping when its delayed path tween
			// starts.
			enemy [i].transform.position = path [0];
			// Each ship starts 0.1 s after the one before it, and the linear ease keeps the pace
			// even along the whole curve.
			enemy[i].transform.DOPath(path, 4 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			// The delay equals the path duration plus the same stagger, so this 1.5 s move begins
			// as the ship's path ends. For example, with TIME 0, ship 2 ends its path at 4.2 s and
			// reaches (2.45, 1.4) × tile at 5.7 s.
			enemy [i].transform.DOMove ((new Vector3 (2.45f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (4 + TIME + i * 0.1f);
			// Only x is negated, so the second array flies the same curve on the opposite side and
			// parks in the mirrored column.
			Vector3[] path2 = new Vector3[path.Length];
			for (int j = 0; j < path.Length; j++) {
				path2 [j].x = -path [j].x;
				path2 [j].y = path [j].y;
				path2 [j].z = path [j].z;
			}
			enemy2 [i].transform.position = path2 [0];
			enemy2[i].transform.DOPath(path2, 4 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy2 [i].transform.DOMove ((new Vector3 (-2.45f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (4 + TIME + i * 0.1f);
		}
	}

	/// <summary>
	/// Same pattern as Nhom1 with a 3 + TIME path and slot columns at x = 1.75 and -1.75.
	/// </summary>
	void Nhom2 (GameObject[] enemy, GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {

			Vector3[] path = {
				new Vector3 (-3.140662f, 3.104035f, 90),
				new Vector3 (-0.7638547f, 4.105196f, 90),
				new Vector3 (1.955748f, 3.948671f, 90),
				new Vector3 (0.5665987f, 1.131241f, 90),
				new Vector3 (-1.605171f, -0.1600809f, 90),
				new Vector3 (-2.34866f, 0.5638421f, 90)
			};
			for (int j = 0; j < path.Length; j++) {
				path [j] *= tile;
			}
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path, 3 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy [i].transform.DOMove ((new Vector3 (1.75f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (3 + TIME + i * 0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for (int j = 0; j < path.Length; j++) {
				path2 [j].x = -path [j].x;
				path2 [j].y = path [j].y;
				path2 [j].z = path [j].z;
			}
			enemy2 [i].transform.position = path2 [0];
			enemy2[i].transform.DOPath(path2, 3 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy2 [i].transform.DOMove ((new Vector3 (-1.75f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (3 + TIME + i * 0.1f);
		}
	}

	void Nhom3 (GameObject[] enemy, GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {

			// This curve starts on the right at x 3.44, so the first array lands in the column at
			// x = -1.05 and its mirror lands at 1.05, over 2 + TIME seconds.
			Vector3[] path = {
				new Vector3 (3.435503f, -1.532985f, 90),
				new Vector3 (-0.8029861f, -1.744886f, 90),
				new Vector3 (-2.133439f, -0.1796464f, 90),
				new Vector3 (1.916618f, 1.69864f, 90)
			};
			for (int j = 0; j < path.Length; j++) {
				path [j] *= tile;
			}
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path, 2 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy [i].transform.DOMove ((new Vector3 (-1.05f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (2 + TIME + i * 0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for (int j = 0; j < path.Length; j++) {
				path2 [j].x = -path [j].x;
				path2 [j].y = path [j].y;
				path2 [j].z = path [j].z;
			}
			enemy2 [i].transform.position = path2 [0];
			enemy2[i].transform.DOPath(path2, 2 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy2 [i].transform.DOMove ((new Vector3 (1.05f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (2 + TIME + i * 0.1f);
		}
	}

	void Nhom4 (GameObject[] enemy, GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
            // Shortest wave: a three-point path of 1 + TIME seconds, with slots at x = -0.35 and
            // 0.35, the columns nearest the centre.
            Vector3[] path = {
				new Vector3 (2.474634f, -3.019962f, 90),
				new Vector3 (-0.8029861f, -1.744886f, 90),
				new Vector3 (-2.133439f, -0.1796464f, 90)
			};
			for (int j = 0; j < path.Length; j++) {
				path [j] *= tile;
			}
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path, 1 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy [i].transform.DOMove ((new Vector3 (-0.35f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (1 + TIME + i * 0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for (int j = 0; j < path.Length; j++) {
				path2 [j].x = -path [j].x;
				path2 [j].y = path [j].y;
				path2 [j].z = path [j].z;
			}
			enemy2 [i].transform.position = path2 [0];
			enemy2[i].transform.DOPath(path2, 1 + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
                .SetDelay(i * 0.1f)
                .SetEase(Ease.Linear);
			enemy2 [i].transform.DOMove ((new Vector3 (0.35f, 2.8f - i * 0.7f, 0)) * tile, 1.5f)
                .SetDelay (1 + TIME + i * 0.1f);
		}
	}

	/// <summary>
	/// Copies children 0 to 39 of group[0] into enemy and splits them by i / 5 into the eight
	/// arrays at slot i % 5; for example, child 23 goes to enemy4[3]. GetChild needs group[0] to
	/// have at least 40 children.
	/// </summary>
	void Tachnhom ()
	{
		for (int i = 0; i < 40; i++) {
			enemy [i] = group [0].transform.GetChild (i).gameObject;
			if (i / 5 == 0)
				enemy0 [i] = enemy [i];
			else if (i / 5 == 1)
				enemy1 [i % 5] = enemy [i];
			else if (i / 5 == 2)
				enemy2 [i % 5] = enemy [i];
			else if (i / 5 == 3)
				enemy3 [i % 5] = enemy [i];
			else if (i / 5 == 4)
				enemy4 [i % 5] = enemy [i];
			else if (i / 5 == 5)
				enemy5 [i % 5] = enemy [i];
			else if (i / 5 == 6)
				enemy6 [i % 5] = enemy [i];
			else if (i / 5 == 7)
				enemy7 [i % 5] = enemy [i];
		}
	}
}
