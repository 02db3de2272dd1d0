/*
 * Plays a two-stage formation. First, ten ships from group1 and ten from group2 follow mirrored
 * zigzag paths from the top into a 2-by-5 grid on each side. Then five ships each from group3 and
 * group4 drop into the middle. OnEnable maps children into the grids and parks them at the path
 * start, Move2 launches the staggered path tweens, and Thuchien times the second stage against the
 * path duration timeRun1.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LV9_W9 : MonoBehaviour {
	private int k;
	public GameObject group1;
	public GameObject group2;
	 GameObject[] hazards1 = new GameObject[20];
	 GameObject[] hazards2 = new GameObject[20];
	public GameObject group3;
	 GameObject[,] hazards3 = new GameObject[2,5];
	public GameObject group4;
	GameObject[,] hazards4 = new GameObject[2,5];
	Vector3[] idle_right = new Vector3[5]; 
	Vector3[] idle_left = new Vector3[5]; 
	Vector3 axis_unit_y = new Vector3(0.0f,1.0f, 0.0f );
	float timeRun1=10.0f;
	// Use this for initialization
	void OnEnable() {
		// k comes from group1 alone; group2 must have at least as many children, and both may have
		// at most 20 to fit the arrays.
		k=group1.transform.childCount;
		for (int i = 0; i < k; i++) {
			hazards1[i]=group1.transform.GetChild (i).gameObject;
		}
		for (int i = 0; i < k; i++) {
			hazards2[i]=group2.transform.GetChild (i).gameObject;
		}
		for (int i = 0; i < 2; i++) {
			for (int j = 0; j < 5; j++) {
				for (int n = 0; n < k; n++) {
					hazards1[n]=group1.transform.GetChild (n).gameObject;
					// Child n fills grid cell [n / 5, n % 5]; for example, child 7 goes to [1, 2].
					// Each group needs at least 10 children, since the loop below moves every
					// cell.
					if (n / 5==i && n%5==j) {
						hazards3 [i, j] = hazards1 [n];
					}
					if (hazards1 [n] == null)
						Debug.Log ("  biloi");
					hazards2[n]=group2.transform.GetChild (n).gameObject;
					if (n / 5==i && n%5==j) {
						hazards4 [i, j] = hazards2 [n];
					}
				}
			}
		}
		idle_right[0] = new Vector3 (2.5f,3f,0);
		idle_left[0] = new Vector3 (-2.5f,3f,0);
		for (int i = 0; i < 5; i++) {
			idle_right [i] = idle_right [0] - i*axis_unit_y;
			idle_left [i] = idle_left [0] - i*axis_unit_y;
		}
		// Each ship starts at its path's first point, so the tween begins without a jump.
		for (int j = 0; j < 5; j++) {
			for (int m = 0; m < 2; m++) {
				hazards3 [m,j].transform.position = new Vector3 (-2.5f, 7f, 0.0f);
				hazards4 [m,j].transform.position = new Vector3 (2.5f, 7f, 0.0f);
			}
		}
		Move2();
	}
	void Move2()
	{
		for (int m = 0; m < 2; m++) {
			for (int i = 0; i < 5; i++) {
				// The last point is the ship's grid slot, column m and row i; for example, m = 1
				// and i = 2 end at (-1.5, 1).
				Vector3[] path=new Vector3[11]{
					new Vector3 (-2.5f, 7, 0.0f),
					new Vector3 (-2.5f, 3, 0.0f), 
					new Vector3 (2.5f, 3, 0.0f),
					new Vector3 (-2.5f, -1, 0.0f),
					new Vector3 (2.5f, -1, 0.0f),
					new Vector3 (2.5f, -4, 0.0f),
					new Vector3 (-2.5f, -4, 0.0f),
					new Vector3 (2.5f, -1, 0.0f),
					new Vector3 (-2.5f, -1, 0.0f),
					new Vector3 (2.5f, 4, 0.0f),
					new Vector3 (-2.5f + m,3-i, 0.0f)};
				// pathDS mirrors path across x = 0 for the right-hand ships, with z left at 0.
				Vector3[] pathDS=new Vector3[11];
					for (int j = 0; j < 11; j++) {
						pathDS[j].x=-path[j].x;
						pathDS[j].y=path[j].y;
					}
				// The delay grows by 0.15 s per slot index i + 5m, so the ten ships leave as one
				// stream over 1.35 s; each run takes timeRun1 at constant speed.
				hazards3[m,i].transform.DOPath ( path, timeRun1, PathType.Linear,PathMode.Ignore,10, Color.blue).SetDelay((i+m*5)*0.15f).SetEase(Ease.Linear);
				hazards4[m,i].transform.DOPath ( pathDS, timeRun1, PathType.Linear,PathMode.Ignore,10, Color.blue).SetDelay((i+m*5)*0.15f).SetEase(Ease.Linear);

			}
		}
		StartCoroutine (Thuchien ());
	}

	IEnumerator Thuchien()
	{
		GameObject[] enemy1 = new GameObject[5];
		GameObject[] enemy2 = new GameObject[5];
		// Second-stage ships are parked off to the side and hidden until needed.
		for (int i = 0; i < 5; i++) {
			 enemy1 [i] = group3.transform.GetChild (i).gameObject;
			 enemy2 [i] = group4.transform.GetChild (i).gameObject;
				enemy1 [i].transform.position = new Vector3 (3.5f, 0.0f, 0.0f);
			enemy2 [i].transform.position = new Vector3 (3.5f, 0.0f, 0.0f);
				enemy1 [i].SetActive(false);
			enemy2 [i].SetActive(false);
		}
		// With the default timeRun1 this waits 7 s, three seconds before the first path ends.
		yield return new WaitForSeconds (timeRun1-3f);
		for (int i = 0; i < 5; i++) {
			enemy1 [i].SetActive (true);
			enemy2 [i].SetActive (true);
		}
		for (int m = 0; m < 5; m++) {
			
						// Each ship drops from y = 7 at x = -0.5 or 0.5 to y = -1 + m over 4 s,
						// stacking rows from y = -1 to 3.
						enemy1 [m].transform.position = new Vector3 (-0.5f, 7f, 0.0f);
						enemy1 [m].transform.DOMoveY (-1+m, 4f);
			enemy2 [m].transform.position = new Vector3 (0.5f, 7f, 0.0f);
						enemy2 [m].transform.DOMoveY (-1+m, 4f);
					}
	}
}
