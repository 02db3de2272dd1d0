/*
 * Moves twenty hazards from each of two groups from stacked rows at the screen edges across to a
 * four-column, five-row grid on the opposite side. It then calls Run with both groups unless the
 * sibling EnemyLevel1_2 blocks it. OnEnable indexes the children into grids, positions them and
 * starts Move1, and the tween duration grows with the sibling's TIME.
 */
using UnityEngine;
using DG.Tweening;

public class Type15: LV1_W1_ALL {
	
	float tile;
	float TIME;
	float timeRun1=3f;
	GameObject[] group=new GameObject[2];
	GameObject[] hazards1=new GameObject[30];
	GameObject[] hazards2=new GameObject[30];
	GameObject[,] hazards3=new GameObject[4,5];
	GameObject[,] hazards4=new GameObject[4,5];
	Vector3[] idle_right=new Vector3[5];
	Vector3[] idle_left=new Vector3[5];
	Vector3 axis_unit_y=new Vector3(0,0.7f,0);
	void Awake(){
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for (int i = 0; i < 2; i++) {
			group [i] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
		}
		axis_unit_y *= tile;
	}
	void OnEnable(){
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;

		timeRun1 = 3f + TIME;
		for (int j = 0; j < 4; j++) {
			for (int i = 0; i < 5; i++) {
				for (int k = 0; k < group [0].transform.childCount; k++) {
					hazards1 [k] = group [0].transform.GetChild (k).gameObject;
					// Only child k = 5j + i lands in hazards3[j,i]; for example, k 13 gives column
					// 2, row 3. Group 1 needs at least group 0's child count.
					if (k/5==j&&k%5==i) {
						hazards3 [j, i] = hazards1 [k];
					}
					if (hazards1 [k] == null) {
						print ("  biloi");
					}
					hazards2 [k] = group [1].transform.GetChild (k).gameObject;
					if (k/5==j&&k%5==i) {
						hazards4 [j, i] = hazards2 [k];
					}
				}
			}
		}
		idle_right[0]=new Vector3 (3.5f, 0.7f, 0f)*tile;
		idle_left[0]= new Vector3 (-3.5f, 0.7f, 0f)*tile;
		for (int i = 0; i < 5; i++) {
			// Rows step down by 0.7 from y 0.7 to -2.1 before scaling, and all four columns of a
			// row start at the same point.
			idle_right [i]=idle_right[0] - i * axis_unit_y ;
			idle_left [i]=idle_left[0]-i * axis_unit_y ;
		}
		for (int i = 0; i < 5; i++) {
			for (int j = 0; j < 4; j++) {
				hazards3 [j, i].transform.position = idle_right [i];
				hazards4 [j, i].transform.position = idle_left [i];
			}
		}
		Move1 ();
		timerun = 0.7f;
		delay1 = 6f;
		if (!transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().isfindPlayer && transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().isdanduoi==0) {
			Run(group);
		}
	}


	void Move1(){

		for (int j = 0; j < 4; j++) {
			for (int i = 0; i < 5; i++) {
				// Ends form the grid at x -2.45 + 0.7j and y 3.5 - 0.7i, so column 3, row 4 lands
				// at (-0.35,0.7). pathDS mirrors x.
				Vector3[] path=new Vector3[]{
					new Vector3(3.5f,0.7f,0)*tile,
					new Vector3(-1.05f+0.7f*j,0.7f-i*0.7f,0)*tile,
					new Vector3(-2.45f+0.7f*j,3.5f-i*0.7f,0)*tile,


				};
				hazards3 [j,i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
					.SetEase(Ease.Linear).SetDelay(j*0.5f);
				Vector3[] pathDS=new Vector3[]{
					new Vector3(-3.5f,0.7f,0)*tile,
					new Vector3(1.05f-0.7f*j,0.7f-i*0.7f,0)*tile,
					new Vector3(2.45f-0.7f*j,3.5f-i*0.7f,0)*tile,


				};
				hazards4 [j,i].transform.DOPath (pathDS, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
					.SetEase(Ease.Linear).SetDelay(j*0.5f);
			}
		}

	}


}
