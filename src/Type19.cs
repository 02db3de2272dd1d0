/*
 * Brings five groups into a six-column formation in three stages. OnEnable mirrors the two curved
 * entry paths to the right side, builds the slot columns and sends groups 0 and 1 along the first
 * path. Turn2 waits time_turn1+1 s and sends groups 2 and 3 along the second path. Turn3 then
 * waits time_turn1 more and drops group 4 from above in two crossing lines. With TIME 0 the stages
 * start at 0, 4 and 7 s.
 */
using UnityEngine;
using System.Collections;

using DG;
using DG.Tweening;
public class Type19 : MonoBehaviour {

	private float tile;
	private float TIME;
	private Vector3[] left3 = new Vector3[5];
	private Vector3[] left2 = new Vector3[5];
	private Vector3[] left1 = new Vector3[5];
	private Vector3[] right1 = new Vector3[5];
	private Vector3[] right2 = new Vector3[5];
	private Vector3[] right3 = new Vector3[5];
	private GameObject[] group = new GameObject[5];
	float time_turn1 = 3f;
	private Vector3[] waypoint1_left = {
		new Vector3(-3.2f,-5,0),new Vector3(0,-4,0),new Vector3(2.4f,-1.6f,0),new Vector3(0f,0.8f,0),new Vector3(-2.4f,-1.6f,0),new Vector3(-1.6f,-3.2f,0),new Vector3(0f,-1.6f,0),new Vector3(-0.8f,0.8f,0)
					  };
	Vector3[] waypoint1_right = new Vector3[8];
	private Vector3[] waypoint2_left = {
		new Vector3(-3.2f,-5,0),new Vector3(0,-4,0),new Vector3(1.6f,-0.8f,0),new Vector3(0f,0.8f,0),new Vector3(-1.6f,-0.8f,0),new Vector3(0f,-2.4f,0),new Vector3(1.6f,-0.8f,0),new Vector3(0.8f,0.8f,0)
					  };
	Vector3[] waypoint2_right = new Vector3[8];
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for(int i=0;i<5;i++)
		group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
		// The loop bound is the first path's length, so both left paths must keep the same number
		// of points.
		for(int i=0;i<waypoint1_left.Length;i++){
			waypoint1_left[i]*=tile;
			waypoint2_left[i]*=tile;
		}
	}
	void OnEnable(){
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		// The base 3 s plus this wave's TIME on every enable; it also sets the Turn2 and Turn3 start times.
		time_turn1 = 3f + TIME;
		// The right paths come from the already scaled left ones by negating x, so they need no
		// further scaling. For example, waypoint1_left[2] at (2.4,-1.6)*tile gives
		// (-2.4,-1.6)*tile.
		for (int i = 0; i < waypoint1_left.Length; i++) {
			waypoint1_right [i].y = waypoint1_left [i].y;
			waypoint1_right [i].x = -waypoint1_left [i].x;

			waypoint2_right[i].y = waypoint2_left[i].y;
			waypoint2_right[i].x = -waypoint2_left [i].x;
		}
		for (int i = 0; i < 5; i++) {
			// Outer columns fill from y=4 downward and the inner ones from y=0.8 upward. For
			// example, left3[1] is (-2.4,3.2)*tile and left1[1] is (-0.8,1.6)*tile.
			left3[i] = new Vector3(-0.8f*3f,4-i*0.8f,0)*tile;
			left2[i] = new Vector3(-0.8f*2f,4-i*0.8f,0)*tile;
			left1[i] = new Vector3(-0.8f*1f,0.8f+i*0.8f,0)*tile;
			right1[i] = new Vector3(0.8f*1f,0.8f+i*0.8f,0)*tile;
			right2[i] = new Vector3(0.8f*2f,4-i*0.8f,0)*tile;
			right3[i] = new Vector3(0.8f*3f,4-i*0.8f,0)*tile;
		}
		Turn1 (group [0], left3, waypoint1_left);
		Turn1 (group [1], right3, waypoint1_right);
		StartCoroutine (Turn2 ());
	}
	/// <summary>
	/// Ship i follows path with a stagger of i*0.15 s and then takes slot vitri[i]. It reads vitri[i] for
	/// every child, so a group with more than five children overruns the array.
	/// </summary>
	void Turn1 (GameObject group, Vector3[] vitri, Vector3[] path){
		int groupChildCount = group.transform.childCount;
		GameObject[] hazard = new GameObject[groupChildCount];
		Tween[] tw = new Tween[groupChildCount];
		for (int i = 0; i < groupChildCount; i++)  {
			hazard[i] = group.transform.GetChild(i).gameObject;
			hazard[i].transform.position = path[0];
			tw[i]=hazard[i].transform.DOPath (path, time_turn1, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetEase(Ease.Linear).SetDelay(i*0.15f);
			// The slot move starts just as this ship's path tween ends, since both delays include
			// i*0.15.
			hazard[i].transform.DOMove(vitri[i],1f,false).SetDelay(time_turn1+i*0.15f);
		}
	}
	IEnumerator Turn2(){
		yield return new WaitForSeconds(time_turn1+1f);

		Turn1 (group [2], left2,waypoint2_left);
		Turn1 (group [3],right2 , waypoint2_right);
		StartCoroutine (Turn3());
	}
	IEnumerator Turn3(){
		int groupChildCount = group[4].transform.childCount;
		GameObject[] enemy = new GameObject[groupChildCount];
		Vector3 cross_left = new Vector3(-0.8f,4,0)*tile;
		Vector3 cross_right = new Vector3(0.8f,4,0)*tile;
		// Waits only time_turn1 because Turn2 has already waited time_turn1+1 before starting this
		// coroutine.
		yield return new WaitForSeconds(time_turn1);
		for(int i=0;i<groupChildCount;i++){
			enemy[i] = group[4].transform.GetChild(i).gameObject;
			// Children 0 to 4 enter at x=0.8 and children 5 to 9 at x=-0.8. Each crosses to the
			// other side's top point, then after 1 s heads to its column. Children from index 10
			// on are left in place.
			if(i/5 == 0){
				enemy [i].transform.position = new Vector3 (0.8f, 7, 0)*tile;
				enemy [i].transform.DOMove (cross_left, 1f, false).SetDelay (i%5 * 0.15f);
				// right1 is the field column; cross_left is only the crossing point.
				enemy [i].transform.DOMove (right1[i%5], 1f, false).SetDelay (i%5 * 0.15f+1f);
			}
			if (i/5 == 1) {
				enemy [i].transform.position = new Vector3 (-0.8f, 7, 0)*tile;
				enemy [i].transform.DOMove (cross_right, 1f, false).SetDelay (i%5 * 0.15f);
				enemy [i].transform.DOMove (left1[i%5], 1f, false).SetDelay (i%5 * 0.15f+1f);
			}
		}	
	}
}
