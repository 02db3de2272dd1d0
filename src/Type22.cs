/*
 * Sends five enemy groups one after another, 2.5 s apart, along separate curved paths and parks
 * each group as a vertical column at x = -2, -1, 0, 1 and 2 times the screen ratio. Awake scales
 * all five path tables by that ratio once. Each enable derives the path duration from the sibling
 * EnemyLevel1_2's TIME, starts the sequence, sets the inherited delay1 and timerun, and calls Run
 * on the groups only when that component reports isfindPlayer false and isdanduoi 0.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type22 : LV1_W1_ALL {

	private float tile;
	private float TIME;
	
	
	private float time_move=2.5f;  // time in line move1
	
	GameObject[] group= new GameObject[5];
	
	Vector3[] way1={new Vector3(-2f,6.6f,0),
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
	
	Vector3[] way4={new Vector3(-2f,6.6f,0),
		new Vector3(-2f,5f,0),
		new Vector3(-2.4f,3.2f,0),
		new Vector3(-0.4f,0.8f,0),
		new Vector3(0.8f,-1.6f,0),
		new Vector3(0,-4f,0),
		new Vector3(-2.4f,-3.2f,0),
		new Vector3(-2.4f,-0.8f,0)
	};
	
	
	Vector3[] way2={new Vector3(-3.2f,-5f,0),
		new Vector3(0f,-4f,0),
		new Vector3(1.6f,-0.8f,0),
		new Vector3(0f,0.8f,0),
		new Vector3(-1.6f,-0.8f,0),
		new Vector3(0f,-2.4f,0),
		new Vector3(1.6f,-0.8f,0),
		new Vector3(0.8f,0.8f,0),
	};
	
	
	Vector3[] way3={new Vector3(-3.2f,-5f,0),
		new Vector3(0f,-4f,0),
		new Vector3(2.4f,-1.6f,0),
		new Vector3(0f,0.8f,0),
		new Vector3(-2.4f,-1.6f,0),
		new Vector3(-1.6f,-3.2f,0),
		new Vector3(0f,-1.6f,0),
		new Vector3(-0.8f,0.8f,0),
	};
	

	
	Vector3[] way5={new Vector3(3f,6f,0),
		new Vector3(-0.2745107f,3.742833f,0),
		new Vector3(-2.661472f,1.005306f,0),
		new Vector3(-2.389056f,-2.074585f,0),
		new Vector3(-0.3327592f,-3.750444f,0),
		new Vector3(2.130732f,-2.576256f,0),
		new Vector3(1.716313f,0.04839826f,0),
		
	};

	
	void Awake () 
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for (int i = 0; i < 5; i++) {
			group[i] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
		}
		// Loop bounds match the table lengths: 11 points in way1, 8 in way2, way3 and way4, and 7
		// in way5.
		for (int i = 0; i < 11; i++) {
			way1 [i] *= tile;
		}
		for (int i = 0; i < 8; i++) {
			way2 [i] *= tile;
			way3 [i] *= tile;
			way4 [i] *= tile;
		}
		for (int i = 0; i < 7; i++) {
			way5 [i] *= tile;
		}
		
	}


	void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		// Every enable recomputes from the 2.5 s base, so the duration does not grow across
		// repeated enables.
		time_move = 2.5f + TIME;
		StartCoroutine(Total());
		delay1=15f;
		timerun=0.7f;
		if(transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer==false && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi==0)
		{
			Run(group);
		}
	}
	
	
	void Turn1(GameObject group,Vector3[] way,float hoanhdo)
	{
		int so = group.transform.childCount;
		GameObject[] enemy = new GameObject[so];
		Vector3[] idle=new Vector3[5];
		for (int i = 0; i < so; i++) {
			// Slot y is 4 - 0.8i, so a group of five fills y 4 down to 0.8. Because idle has five
			// entries, a group can have at most five children.
			idle[i]=new Vector3(hoanhdo,4f-i*0.8f,0);
			enemy [i] = group.transform.GetChild(i).gameObject;
			enemy[i].transform.position=way[0];
			enemy[i].transform.DOPath(way, time_move,PathType.CatmullRom,PathMode.Ignore,10,Color.blue)
				.SetDelay(i*0.15f)
				.SetEase(Ease.Linear);
			enemy[i].transform.DOMove (idle[i], 1.5f,false)
				.SetDelay(time_move+i*0.15f);
		}
	}
	
	IEnumerator Total()
	{
		// Starts are 2.5 s apart, so group 4 begins at 10 s. With TIME 0, each group's 2.5 s paths
		// end at about the moment the next group starts.
		Turn1(group[0],way1,-2f*tile);
		yield return new WaitForSeconds (2.5f);
		Turn1(group[1],way2,-1f*tile);
		yield return new WaitForSeconds (2.5f);
		Turn1(group[2],way3,0f*tile);
		yield return new WaitForSeconds (2.5f);
		Turn1(group[3],way4,1f*tile);
		yield return new WaitForSeconds (2.5f);
		Turn1(group[4],way5,2f*tile);
	}
}
