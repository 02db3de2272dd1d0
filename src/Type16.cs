/*
 * Sends ten hazards from each of two groups down a shared zigzag, the second group on its
 * x-mirror, into a two-column, five-row grid. It then drops five enemies from each of two more
 * groups into vertical lines near the centre. OnEnable indexes children into grids, parks them at
 * y 7 and calls Move2, which starts Thuchien to time the drop against the zigzag.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Type16: MonoBehaviour {
	int k;
	float tile;
	float TIME;
	float timeRun1=10;
	GameObject[] hazards1=new GameObject[20];
	GameObject[] hazards2=new GameObject[20];
	GameObject[,] hazards3=new GameObject[2,5];
	GameObject[,] hazards4=new GameObject[2,5];
	GameObject[] group=new GameObject[4];
	Vector3[] idle_right=new Vector3[5];
	Vector3[] idle_left=new Vector3[5];
	Vector3 axis_unit_y=new Vector3(0,1,0);
	float wait_for_fly=13f;
	void Awake(){
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for (int i = 0; i < 4; i++) {
			group [i] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
		}
		axis_unit_y *= tile;
	}
	void OnEnable () {
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;
		timeRun1 = 10f + TIME;
		k = group [0].transform.childCount;
		for (int i = 0; i < k; i++) {
			hazards1 [i] = group [0].transform.GetChild (i).gameObject;
		}
		for (int i = 0; i < k; i++) {
			hazards2 [i] = group [1].transform.GetChild (i).gameObject;
		}
		for (int j = 0; j < 2; j++) {
			for (int i = 0; i < 5; i++) {
				for (int m = 0; m < k; m++) {
					hazards1 [m] = group [0].transform.GetChild (m).gameObject;
					// Child m = 5j + i becomes hazards3[j,i], so only the first ten children are
					// moved.
					if (m/5==j&&m%5==i) {
						hazards3 [j, i] = hazards1 [m];
					}
					if (hazards1 [m] == null) {
						print ("  biloi");
					}
					hazards2 [m] = group [1].transform.GetChild (m).gameObject;
					if (m/5==j&&m%5==i) {
						hazards4 [j, i] = hazards2 [m];
					}
				}
			}
		}
	
		idle_right[0]=new Vector3 (2.5f, 3f, 0f)*tile;
		idle_left[0]= new Vector3 (-2.5f, 3f, 0f)*tile;
		for (int i = 0; i < 5; i++) {
			idle_right [i]=idle_right[0] - i * axis_unit_y ;
			idle_left [i]=idle_left[0]-i * axis_unit_y ;
		}
		for (int i = 0; i < 5; i++) {
			for (int j = 0; j < 2; j++) {
				// Same points as the first entries of path and pathDS after scaling.
				hazards3 [j, i].transform.position = new Vector3 (-2.5f, 7f, 0f)*tile;
				hazards4 [j, i].transform.position = new Vector3 (2.5f, 7f, 0f)*tile;
			}
		}
		Move2 ();

	}
	void Move2(){
		for (int j = 0; j < 2; j++) {
			for (int i = 0; i < 5; i++) {
				// Final slot is x -2.5 + j, y 3 - i, so column 1, row 4 ends at (-1.5,-1).
				Vector3[] path=new Vector3[]{
					new Vector3(-2.5f,7,0),

					new Vector3(-2.5f,3,0),
					new Vector3(2.5f,3,0),

					new Vector3(-2.5f,-1,0),
					new Vector3(2.5f,-1,0),
					new Vector3(2.5f,-4,0),
					new Vector3(-2.5f,-4,0),

					new Vector3(2.5f,-1,0),
					new Vector3(-2.5f,-1,0),

					new Vector3(2.5f,4,0),
					new Vector3(-2.5f+j,3-i,0)


				};
				Vector3[] pathDS=new Vector3[11];

				for (int i1 = 0; i1 < 11; i1++) {
					// Scaling must come before mirroring, because pathDS copies the already scaled
					// path. z stays 0 from the fresh array.
					path [i1] *= tile;
				}
				for (int i1 = 0; i1 < 11 ; i1++) {
					
					pathDS [i1].x = - path [i1].x;

					pathDS [i1].y = path [i1].y;

				}
				hazards3 [j,i].transform.DOPath (path, timeRun1, PathType.Linear, PathMode.Ignore, 10, Color.blue)
					.SetEase(Ease.Linear).SetDelay((i+j*5)*0.15f);
				hazards4 [j,i].transform.DOPath (pathDS, timeRun1, PathType.Linear, PathMode.Ignore, 10, Color.blue)
					.SetEase(Ease.Linear).SetDelay((i+j*5)*0.15f);

			}
		}
		StartCoroutine (Thuchien ());
	}

	IEnumerator Thuchien(){
		GameObject[] enemy1=new GameObject[5];
		GameObject[] enemy2=new GameObject[5];
		for (int i = 0; i < 5; i++) {
			enemy1 [i] = group [2].transform.GetChild (i).gameObject;
			enemy2[i]=group [3].transform.GetChild (i).gameObject;
		}
		// With TIME 0 the wait is 7 s, so the drops begin 3 s before the first zigzag ends and
		// their 4 s moves finish at 11 s.
		yield return new WaitForSeconds (timeRun1-3f);
		for (int i = 0; i < 5; i++) {
			enemy1 [i].transform.position = new Vector3 (-0.5f, 7,0)*tile;
			// Enemy i settles at y -1 + i, giving y -1 to 3 before scaling.
			enemy1 [i].transform.DOMoveY ((-1 + i)*tile, 4f, false);
			enemy2 [i].transform.position = new Vector3 (0.5f, 7, 0)*tile;
			enemy2[i].transform.DOMoveY ((-1 + i)*tile, 4f, false);
		}
	}
}
