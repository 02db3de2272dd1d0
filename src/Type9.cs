/*
 * Scatters the children of the first child of the object tagged group1 around the screen edges,
 * then tweens each to a random point in the middle over 2 s plus the level delay.
 */
using UnityEngine;
using DG.Tweening;

public class Type9 : MonoBehaviour {
	GameObject group1;
	int k;
	float tile;
    float TIME;
	float timesstart = 2f;
	GameObject[] hazards = new GameObject[30];

	void Awake () 
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group1 = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;
	}

	void OnEnable ()
	{
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timesstart = 2f + TIME;
        k = group1.transform.childCount;
		for (int i = 0; i < k; i++) 
		{
			hazards [i] =group1.transform.GetChild (i).gameObject;
		}

		for (int i = 0; i < 3; i++) 
		{
			// The int overload of Random.Range excludes its maximum, so y is a whole number from
			// -1 to 4.
			hazards [i].transform.position = new Vector3 (Random.Range(-4.5f,-3.5f), Random.Range(-1,5), 0) * tile;
		}
        for (int i = 3; i < 6; i++)
        {
            // Children 3 to 5 start above the screen at a whole y of 6, 7 or 8.
            hazards[i].transform.position = new Vector3(Random.Range(-2.6f, 2.6f), Random.Range(6, 9), 0) * tile;
        }
        for (int i = 6; i < k; i++)
        {
            hazards[i].transform.position = new Vector3(Random.Range(4.5f, 6.5f), Random.Range(-1, 5), 0) * tile;
        }
        for (int i = 0; i < k; i++) 
		{
			// Each target takes a float x in [-2.5, 2.5] and a whole y from -1 to 3, multiplied by
			// tile.
			hazards [i].transform.DOMove (new Vector3 (Random.Range(-2.5f,2.5f) , Random.Range(-1,4) , 0) * tile, timesstart);
		}
	}
}
