/*
 * Flies two groups of enemies along a winding path and its mirror image with DOTween, both looping
 * forever. Awake takes the first two children of the object tagged group1 as the groups. Each
 * enable adds the level delay to the 7 s lap time, scales the path once, fills one array per group
 * with its children, and derives the mirrored path. Bay1 starts the first group one second later
 * and Bay2 starts the second group at once, each child staggered by 0.3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Type6 : MonoBehaviour {
	Vector3[] waypoints = new Vector3[12]
	{
		new Vector3(4f,4f,0),
		new Vector3(0f,3.5f,0),
		new Vector3(-3f,2.5f,0),
		new Vector3(-3f,1f,0),
		new Vector3(0f,0.5f,0),
		new Vector3(3f,0f,0),
		new Vector3(3f,-1f,0),
		new Vector3(-1.3f,-1.5f,0),
		new Vector3(-3f,-2f,0),
		new Vector3(-3f,-3.5f,0),
		new Vector3(0f,-4,0),
		new Vector3(4,-4,0)
	};

	Vector3[] waypoints2 = new Vector3[12];

	
	 int k1;
	 int k2;
     float tile;
	float TIME;
	/// <summary>
	/// Stays true after the first enable; the scaling loop's condition checks it.
	/// </summary>
	bool daNhanTile;
    float timerun = 7f;
	GameObject[] hazards = new GameObject[40];
	GameObject[] hazards2 = new GameObject[40];
	GameObject[] group = new GameObject[2];

	
	void Awake ()
	{
		group [0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;
		group [1] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(1).gameObject;
		tile = Done_GameController.Current.heSoTiLeManHinh;
	}

    void OnDisable()
    {
        timerun = 7f;
    }


	void OnEnable ()
	{
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timerun += TIME;
		for (int i = 0;i < 12 && !daNhanTile;i++ ) 
		{
			// The stored array itself is scaled, once, on the first enable.
			waypoints [i] *= tile;
		}
		daNhanTile = true;

			

		k1 = group [0].transform.childCount;
		for (int i = 0; i < k1; i++) 
		{
			hazards [i] = group [0].transform.GetChild(i).gameObject;
		}

		k2 = group [1].transform.childCount;
		for (int i = 0; i < k2; i++) 
		{
			hazards2 [i] = group [1].transform.GetChild(i).gameObject;
		}

		// Rebuilt on every enable from the scaled path as its left-right mirror, so (4, 4) becomes
		// (-4, 4), times tile.
		for (int i = 0; i < 12;i++ ) 
		{
			waypoints2 [i].y = waypoints [i].y;
			waypoints2 [i].x = - waypoints [i].x;
		}

		// The first group starts in a coroutine one second late, while the mirrored group starts
		// at once.
		StartCoroutine (Bay1 ());
		Bay2 ();
	}

	IEnumerator Bay1 ()
	{
		yield return new WaitForSeconds (1);
		for (int i = 0; i < k1; i++) 
		{
			hazards [i].transform.position = waypoints [0];
			hazards [i].transform.DOPath (waypoints, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
		}
	}

	void Bay2 ()
	{
		for (int i = 0; i < k2; i++) 
		{
			if (hazards2 [i] != null) 
			{
				hazards2 [i].transform.position = waypoints2 [0];
				hazards2 [i].transform.DOPath (waypoints2, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
			}

		}
	}
}
