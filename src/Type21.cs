/*
 * Flies five enemy groups in along mirrored curved paths and then parks each enemy in a vertical
 * column slot. Awake caches the groups and scales the left-side waypoint tables by the screen
 * ratio once. Each enable reads TIME from a sibling EnemyLevel1_2, rebuilds the mirrored and
 * shifted tables from the scaled left ones in Setline, and starts Total. Total launches four
 * groups at once, then after two seconds sends group 4 along two mirrored paths, split by child
 * index.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type21 : MonoBehaviour {

	private float  tile;
	private float TIME;


	private float time_move=3f;  // time in line move1
	
	GameObject[] group= new GameObject[5];

	Vector3[] waypoint1_left={new Vector3(-2f,6.6f,0),
							new Vector3(-2f,5f,0),
							new Vector3(-2.4f,3.2f,0),
							new Vector3(-0.4f,0.8f,0),
							new Vector3(0.8f,-1.6f,0),
							new Vector3(0,-4f,0),
							new Vector3(-2.4f,-3.2f,0),
							new Vector3(-2.4f,-0.8f,0)
	}; //left

	Vector3[] waypoint2_left= new Vector3[8];


		Vector3[] waypoint1_right=new Vector3[8];
		Vector3[] waypoint2_right=new Vector3[8];
	
	Vector3[] waypoint3_left={new Vector3(-2f,6.6f,0),
							new Vector3(-2f,4.8f,0),
							new Vector3(-2.8f,3.2f,0),
							new Vector3(-1.6f,1.6f,0),
							new Vector3(0f,0f,0),
							new Vector3(0.8f,-0.8f,0),
							new Vector3(0.8f,-3.2f,0),
							new Vector3(0f,-4f,0),
							new Vector3(-2.4f,-4f,0),
							new Vector3(-2.4f,-1.6f,0),
							new Vector3(-1.6f,0f,0),
	};
	Vector3[] waypoint3_right=new Vector3[11];

	void Awake () 
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for (int i = 0; i < 5; i++) {
				group[i] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
			}

		for (int i = 0; i < 8; i++) {
			// Scaling happens in place and only in Awake, so the left tables are multiplied by
			// tile once per component. Setline must run after this, because it derives every other
			// table from these scaled values.
			waypoint1_left [i] *= tile;
		}
		for (int i = 0; i < 11; i++) {
			waypoint3_left [i] *= tile;
		}
	}

	void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		// The base 3 s plus this wave's TIME on every enable: TIME 0.5 gives 3.5 s each time.
		time_move = 3f + TIME;
		Setline();
		StartCoroutine(Total());
	}
	

	void Setline()
	{
		for (int i = 0; i < 8; i++) {
			waypoint1_right[i].y=waypoint1_left[i].y;
			waypoint1_right[i].x=-waypoint1_left[i].x;
		}
		for (int i = 0; i < 8; i++) {
			// Shifted paths sit 0.8*tile inward from their mirrors: the left copy moves right and
			// the right copy moves left, so (-2, 6.6)*tile becomes (-1.2, 6.6)*tile.
			waypoint2_left[i]=waypoint1_left[i]+new Vector3 (0.8f,0, 0)*tile;
			waypoint2_right[i]=waypoint1_right[i]-new Vector3 (0.8f,0, 0)*tile;
		}
		for (int i = 0; i < 11; i++) {
			waypoint3_right[i].y=waypoint3_left[i].y;
			waypoint3_right[i].x=-waypoint3_left[i].x;
		}
	}
	

	void Turn1(GameObject group,Vector3[] way,float hoanhdo)
	{
		int so = group.transform.childCount;
		GameObject[] enemy = new GameObject[so];
		Vector3[] idle=new Vector3[5];
		for (int i = 0; i < so; i++) {
			// Slot i sits at x = hoanhdo and y = 4 - 0.8i, so children 0..4 land at y 4, 3.2, 2.4,
			// 1.6 and 0.8. Because idle has five entries, a group can have at most five children.
			idle[i]=new Vector3(hoanhdo,4f-i*0.8f,0);
			enemy [i] = group.transform.GetChild(i).gameObject;
			enemy[i].transform.position=way[0];
			enemy[i].transform.DOPath(way, time_move,PathType.CatmullRom,PathMode.Ignore,10,Color.blue)
				.SetDelay(i*0.15f)
				.SetEase(Ease.Linear);
			// The move to the slot waits for the path to end. With time_move 3.5, child 3 starts
			// its path at 0.45 s, finishes at 3.95 s, then reaches its slot at 5.45 s.
			enemy[i].transform.DOMove (idle[i], 1.5f,false)
				.SetDelay(time_move+i*0.15f);
		}
	}
	void Turn2(GameObject group,Vector3[] way1,Vector3[] way2,float hoanhdo1,float hoanhdo2)
	{
		int so = group.transform.childCount;
		GameObject[] enemy = new GameObject[so];
		Vector3[] idle=new Vector3[5];
		Vector3[] idle2=new Vector3[5];
		for (int i = 0; i < so; i++) {
			enemy [i] = group.transform.GetChild(i).gameObject;
			// Children 0-4 follow way1 into column hoanhdo1 and children 5-9 follow way2 into
			// column hoanhdo2, each half staggered by i % 5. An index of 10 or more matches
			// neither branch and is left unmoved.
			if (i / 5 == 0) {
				idle [i] = new Vector3 (hoanhdo1, 4f - i * 0.8f, 0);
				enemy [i].transform.position=way1[0];
				enemy[i].transform.DOPath(way1, time_move,PathType.CatmullRom,PathMode.Ignore,10,Color.blue)
					.SetDelay(i*0.15f)
					.SetEase(Ease.Linear);
				enemy[i].transform.DOMove (idle[i], 1f,false)
					.SetDelay(time_move+i*0.15f);
			}
			if (i / 5 == 1) {
				idle2 [i % 5] = new Vector3 (hoanhdo2, 4f - i % 5 * 0.8f, 0);
				enemy [i].transform.position=way2[0];
				enemy[i].transform.DOPath(way2, time_move,PathType.CatmullRom,PathMode.Ignore,10,Color.blue)
					.SetDelay(i%5*0.15f)
					.SetEase(Ease.Linear);
				enemy[i].transform.DOMove (idle2[i%5], 1f,false)
					.SetDelay(time_move+i%5*0.15f);
			}
		}
	}
	
	IEnumerator Total()
	{
		Turn1 (group[0],waypoint1_left,-2.4f*tile);
		Turn1 (group[1],waypoint2_left,-1.6f*tile);
		Turn1 (group[2],waypoint1_right,2.4f*tile);
		Turn1 (group[3],waypoint2_right,1.6f*tile);
		
		yield return new WaitForSeconds (2f);
		
		Turn2 (group[4],waypoint3_left,waypoint3_right,0.8f*tile,-0.8f*tile);
	}
}
