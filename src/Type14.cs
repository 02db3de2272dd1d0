/*
 * Flies two mirrored squads of hazards into four columns of five on each side of the screen, then
 * calls Run with both groups unless the sibling EnemyLevel1_2 blocks it. Awake scales the fixed
 * layout by the screen ratio once. OnEnable rebuilds the column targets from those scaled bases,
 * parks every hazard at its spawn point and starts Turn1 and Turn2, whose routes are point
 * reflections of each other.
 */
using UnityEngine;
using DG.Tweening;

public class Type14: LV1_W1_ALL {

	
	float TIME;
	GameObject[] hazards1=new GameObject[30];
	GameObject[] hazards2=new GameObject[30];
	float timeRun1=2.0f;
	/// <summary>
	/// Centre of the point reflection p -&gt; 2*trongtam - p. With (0,1.4), the point (-3.5,2.8)
	/// maps to (3.5,0).
	/// </summary>
	Vector3 trongtam=new Vector3(0f,1.4f,0f);
	/// <summary>
	/// Column step: right_3, right_2 and right_1 sit at x 1.75, 1.05 and 0.35 before scaling.
	/// </summary>
	Vector3 tinhtien=new Vector3 (0.7f,0,0);
	Vector3[] waypoints = new Vector3[]{ 
		new Vector3(-3.5f, 2.8f, 0.0f),
		new Vector3(-2.45f, 2.8f, 0.0f),
		new Vector3(-1.05f, 1.4f, 0.0f),
		new Vector3(0f, -0.7f, 0.0f),
	};
	Vector3[] waypointsDS = new Vector3[]{ 
		new Vector3(3.5f, 0, 0.0f),
		new Vector3(2.45f, 0, 0.0f),
		new Vector3(1.05f, 1.4f, 0.0f),
		new Vector3(0, 3.5f, 0.0f),
	};
	Vector3[] waypoint_right_4=new Vector3[]{
		new Vector3(2.45f, 2.8f, 0f),
		new Vector3(2.45f, 2.1f, 0f),
		new Vector3(2.45f, 1.4f, 0f),
		new Vector3(2.45f, 0.7f, 0f),
		new Vector3(2.45f, 0, 0f)

	};
	Vector3[] waypoint_right_2=new Vector3[5];
	Vector3[] waypoint_right_3=new Vector3[5];
	Vector3[] waypoint_right_1=new Vector3[5];

	Vector3[] waypoint_left_1=new Vector3[5];
	Vector3[] waypoint_left_2=new Vector3[5];
	Vector3[] waypoint_left_3=new Vector3[5];
	Vector3[] waypoint_left_4=new Vector3[5];
	GameObject[] group=new GameObject[2];

	float tile;
	
	/// <summary>
	/// Only Awake scales, so re-enabling recomputes from the same scaled bases and never compounds
	/// the factor.
	/// </summary>
	void Awake(){
		for (int i = 0; i < 2; i++) {
			group [i] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
		}
		tile = Done_GameController.Current.heSoTiLeManHinh;
		trongtam *= tile;
		tinhtien *= tile;
		for (int i = 0; i < 4; i++) {
			waypoints [i] *= tile;
			waypointsDS [i] *= tile;
		}
		for (int i = 0; i < 5; i++) {
			waypoint_right_4 [i] *= tile;
		}
	}
	
	void OnEnable(){
		// The parent's child at index 1 must carry an EnemyLevel1_2, and its TIME lengthens every
		// path tween.
		TIME = transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().TIME;
		// The base 2 s plus TIME, the same on every enable.
		timeRun1 = 2.0f + TIME;

		for (int i = 0; i < group [0].transform.childCount; i++) {
			hazards1 [i] = group [0].transform.GetChild (i).gameObject;
			// Spawn is just left of the first path point (-3.5,2.8), and hazards2 spawns just
			// right of (3.5,0).
			hazards1 [i].transform.position = new Vector3 (-3.85f, 2.8f, 0.0f) * tile;
		}
		for (int i = 0; i < group [0].transform.childCount; i++) {
			// The bound is group 0's child count, so group 1 needs at least as many children.
			hazards2 [i] = group [1].transform.GetChild (i).gameObject;
			hazards2 [i].transform.position = new Vector3 (3.85f, 0, 0.0f) * tile;
		}
		for (int i = 0; i < 4; i++) {
			waypointsDS [i] =  2 * trongtam - waypoints[i];
		}
		for (int i = 0; i < 5; i ++) {
			waypoint_right_3 [i] = waypoint_right_4 [i] - tinhtien;
			waypoint_right_2 [i] = waypoint_right_4 [i] - 2 * tinhtien;
			waypoint_right_1 [i] = waypoint_right_4 [i] - 3 * tinhtien;
			// Reflection flips both x and row order: right_4[0] (2.45,2.8) becomes left_4[0]
			// (-2.45,0).
			waypoint_left_1 [i] = 2 * trongtam - waypoint_right_1 [i];
			waypoint_left_2 [i] = 2 * trongtam - waypoint_right_2 [i];
			waypoint_left_3 [i] = 2 * trongtam - waypoint_right_3 [i];
			waypoint_left_4 [i] = 2 * trongtam - waypoint_right_4 [i];
		}
		Turn1 ();
		Turn2 ();
		delay1=7.0f;
		timerun = 0.8f;
		// delay1 and timerun are set whether or not Run is reached.
		if (!transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().isfindPlayer && transform.parent.GetChild (1).gameObject.GetComponent<EnemyLevel1_2> ().isdanduoi==0) {
			Run(group);
		}
	}


	/// <summary>
	/// Four blocks of five send hazards1[0..19] along one curve to right_4, right_3, right_2 and
	/// right_1. The index within a block picks the row and adds a 0.5 s step of delay, so the four
	/// columns fill in parallel. Group 0 therefore needs at least 20 children.
	/// </summary>
	void Turn1(){


		for (int i = 0; i < 5; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(-3.5f,2.8f,0)*tile,
					new Vector3(-2.45f,2.8f,0)*tile,
					new Vector3(-1.05f,1.4f,0)*tile,
					new Vector3(0,-0.7f,0)*tile,
					waypoint_right_4[i]
					
			};
			// With TIME 0 each tween lasts 2 s, so a block's fifth hazard starts at 2.0 s and
			// lands at 4.0 s.
			hazards1 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay(i*0.5f);


		}
		for (int i = 5; i < 10; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(-3.5f,2.8f,0)*tile,
				new Vector3(-2.45f,2.8f,0)*tile,
				new Vector3(-1.05f,1.4f,0)*tile,
				new Vector3(0,-0.7f,0)*tile,
				waypoint_right_3[i-5]
					
			};
			hazards1 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-5)*0.5f);


		}
		for (int i = 10; i < 15; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(-3.5f,2.8f,0)*tile,
				new Vector3(-2.45f,2.8f,0)*tile,
				new Vector3(-1.05f,1.4f,0)*tile,
				new Vector3(0,-0.7f,0)*tile,
				waypoint_right_2[i-10]
					
			};
			hazards1 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-10)*0.5f);


		}
		for (int i = 15; i < 20; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(-3.5f,2.8f,0)*tile,
				new Vector3(-2.45f,2.8f,0)*tile,
				new Vector3(-1.05f,1.4f,0)*tile,
				new Vector3(0,-0.7f,0)*tile,
				waypoint_right_1[i-15]
					
			};
			hazards1 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-15)*0.5f);


		}	
	}
	/// <summary>
	/// Same schedule for hazards2, starting from Turn1's points reflected through trongtam and
	/// ending on the left columns.
	/// </summary>
	void Turn2(){

	

		for (int i = 0; i < 5; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(3.5f,0,0)*tile,
				new Vector3(2.45f,0,0)*tile,
				new Vector3(1.05f,1.4f,0)*tile,
				new Vector3(0,3.5f,0)*tile,
				waypoint_left_4[i]
					
			};
			hazards2 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay(i*0.5f);


		}
		for (int i = 5; i < 10; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(3.5f,0,0)*tile,
				new Vector3(2.45f,0,0)*tile,
				new Vector3(1.05f,1.4f,0)*tile,
				new Vector3(0,3.5f,0)*tile,
				waypoint_left_3[i-5]
					
			};
			hazards2 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-5)*0.5f);


		}
		for (int i = 10; i < 15; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(3.5f,0,0)*tile,
				new Vector3(2.45f,0,0)*tile,
				new Vector3(1.05f,1.4f,0)*tile,
				new Vector3(0,3.5f,0)*tile,
				waypoint_left_2[i-10]
					
			};
			hazards2 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-10)*0.5f);


		}
		for (int i = 15; i < 20; i++) {
			Vector3[] path=new Vector3[]{
				new Vector3(3.5f,0,0)*tile,
				new Vector3(2.45f,0,0)*tile,
				new Vector3(1.05f,1.4f,0)*tile,
				new Vector3(0,3.5f,0)*tile,
				waypoint_left_1[i-15]
					
			};
			hazards2 [i].transform.DOPath (path, timeRun1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue)
				.SetEase(Ease.Linear).SetDelay((i-15)*0.5f);


		}

	}



}
