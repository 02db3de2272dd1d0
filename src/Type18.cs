/*
 * Sends every child of the first "group1" group along one linear path and then into a grid slot.
 * The path starts off screen at (5,-5)*tile, runs the scaled hexagon at full, 0.6 and 0.3 size,
 * and ends at the origin. Each child sets off 0.15 s after the one before.
 */
using UnityEngine;

using DG;
using DG.Tweening;
public class Type18 : MonoBehaviour {

	private float tile;
	private float TIME;
	float timeRun = 8f;
	GameObject[] hazards = new GameObject[40];
	GameObject[] group = new GameObject[1];
	Vector3[] waypoints = {
		new Vector3(0,-2.8f,0),new Vector3(-2.5f,-1.25f,0),new Vector3(-2.5f,1.25f,0),new Vector3(0f,2.8f,0),new Vector3(2.5f,1.25f,0),new Vector3(2.5f,-1.25f,0)
	};
	Vector3[] waypoints1 = new Vector3[6];
	Vector3[] waypoints2 = new Vector3[6];
	Vector3[] waypoints_total = new Vector3[20];
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
		for(int i=0;i<6;i++)
			waypoints[i] *= tile;
	}
	void OnEnable(){
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		// The base 8 s plus this wave's TIME, the same on every enable.
		timeRun = 8f + TIME;
		for(int i=0;i<6;i++){
			waypoints1[i] = waypoints[i]*0.6f;
			waypoints2[i] = waypoints[i]*0.3f;
		}
		waypoints_total [0] = new Vector3 (5, -5, 0)*tile;
		for(int i=1;i<7;i++){
			waypoints_total[i] = waypoints[i-1];
		}
		for(int i=7;i<13;i++){
			waypoints_total[i] = waypoints1[i-7];
		}
		for(int i=13;i<19;i++){
			waypoints_total[i] = waypoints2[i-13];
		}
		waypoints_total [19] = new Vector3 (0, 0, 0);
		for(int i=0;i<group[0].transform.childCount;i++){
			hazards [i] = group[0].transform.GetChild(i).gameObject;
			hazards [i].transform.position = waypoints_total[0];
		}
		for(int i=0;i<group[0].transform.childCount;i++){
			hazards [i].transform.DOPath (waypoints_total, timeRun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetEase(Ease.Linear).SetDelay(i*0.15f);
			// Column i/6 and row i%6 use integer division, so child 7 gets ((1-3)*0.8+0.4,
			// (1-3)*0.8+1.2) = (-1.2,-0.4) times tile.
			Vector3 vitri = new Vector3 ((i / 6 - 3) * 0.8f + 0.4f, (i % 6 - 3) * 0.8f + 1.2f, 0)*tile;
			// The delay is this child's path end, i*0.15+timeRun, plus i/6*0.15-i%6*0.15+0.3. For
			// child 7 that is 0.15-0.15+0.3, so the move starts 0.3 s after its path ends.
			hazards [i].transform.DOMove (vitri,0.5f,false).SetDelay(i/6*0.15f+timeRun-i%6*0.15f+i*0.15f+0.3f);
		}
	}
}
