/*
 * Sends the children of the first child of the object tagged group1 around a looping zigzag path
 * with DOTween, as a stream of enemies. Awake scales the eight corner points by the screen ratio
 * once. Each enable adds the level delay to the lap time, collects the children, builds a copy of
 * the path shifted left and down, and then calls Fly. The first seven children run the main path
 * and the rest run the shifted copy.
 */
using UnityEngine;
using DG.Tweening;

public class Type4 : MonoBehaviour {
	Vector3[] waypoints = new Vector3[8]
	{
		new Vector3 (-4.5f, 3f, 0f),
		new Vector3 (3.5f, 3f, 0f),
		new Vector3 (3.5f, 1f, 0f),
		new Vector3 (-3.5f, 1f, 0f),
		new Vector3 (-3.5f, -1f, 0f),
		new Vector3 (3.5f, -1f, 0f),
		new Vector3 (3.5f, -3f, 0f),
		new Vector3 (-4.5f, -3f, 0f)
	};
	Vector3[] waypoints2 = new Vector3[8];
    float tile;
    GameObject group1;
    int k;
    float TIME;
    float timerun = 10f;
    GameObject[] hazards = new GameObject[40] ;

	void OnDisable()
	{
		// Restores the base lap time, because OnEnable adds the level delay to it each time.
		timerun = 10;
	}
	

	void Awake()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
        group1 = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;
		for (int i = 0; i < 8; i++) 
		{
			waypoints [i] *= tile;
		}
	}



	void OnEnable()
	{
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timerun += TIME;
		k = group1.transform.childCount;
		for (int j = 0; j < k; j++) 
		{
			hazards [j] = group1.transform.GetChild(j).gameObject;
		}
		for (int a = 0; a < 8; a++) 
		{
			// The shifted copy sits one unit left and half a unit down, in screen-ratio units; for
			// example (-4.5, 3) becomes (-5.5, 2.5), times tile.
			waypoints2[a] = waypoints [a] - (new Vector3 (1, 0.5f, 0) * tile);
		}
		Fly();
	}


	void Fly()
	{
		for (int a = 0; a < 7; a++) 
		{
			if (hazards [a] != null) 
			{
				hazards [a].transform.position = waypoints [0];
				hazards [a].transform.DOPath (waypoints, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(a * 0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
			}

		}

		for (int a = 7; a < k; a++) 
		{
			if (hazards [a] != null) 
			{
				hazards [a].transform.position = waypoints2[0];
				// A child is snapped to its path's start, then loops forever; index 7 gets a delay
				// of (7-5)*0.3 = 0.6 s.
				hazards [a].transform.DOPath (waypoints2, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay((a-5) * 0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
			}

		}
	}
}
