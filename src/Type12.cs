/*
 * Sends two chains of hazards down mirrored zig-zag paths that repeat without end. OnEnable
 * recomputes the duration from TIME and parks the first group's children at the top right and the
 * second group's at the top left. Move1 then starts one looping path tween per hazard.
 */
using UnityEngine;
using DG.Tweening;

public class Type12 : MonoBehaviour {
    int k;
    float tile;
    float TIME;
    /// <summary>
    /// Duration of one full pass down the zig-zag: the base 6 s plus TIME, set on every enable.
    /// </summary>
    float timeRun1 = 6; //thời gian chạy dọc
    GameObject[] hazards1 = new GameObject[30];
    GameObject[] hazards2 = new GameObject[30];
    GameObject[] group = new GameObject[2];

    void Awake()
    {
        tile = Done_GameController.Current.heSoTiLeManHinh;
        for (int i = 0; i < 2; i++)
        {
            group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
        }
    }
	
	void OnEnable () {
        TIME =transform .parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timeRun1 = 6 + TIME;
        // The count comes from the first group but is used for both groups, so the second group
        // needs at least k children. Each array holds at most 30.
        k = group[0].transform.childCount;
        for (int i = 0; i < k; i++)
        {
            hazards1[i] = group[0].transform.GetChild(i).gameObject;
            hazards1[i].transform.position = new Vector3(3.5f, 5)*tile;
        }

        for (int i = 0; i < k; i++)
        {
            hazards2[i] = group[1].transform.GetChild(i).gameObject;
            hazards2[i].transform.position = new Vector3(-3.5f, 5)*tile;
        }
        Move1();
    }

    void Move1()
    {

        Vector3[] waypoints1 = new Vector3[]
        {
                new Vector3(3.5f, 5, 0)*tile,
                new Vector3(2.8f, 5, 0)*tile,
                new Vector3(-2.8f, 3, 0)*tile,
                new Vector3(2.8f, 1, 0)*tile,
                new Vector3(-2.8f, -1, 0)*tile,
                new Vector3(2.8f, -3, 0)*tile,
                new Vector3(-2.8f, -5, 0)*tile
        };

        // These points mirror the already scaled path across x = 0, so the second chain starts at
        // the top left and zig-zags in opposite phase; z stays 0.
        Vector3[] waypoints2 = new Vector3[7];
        for (int i = 0; i < 7; i++)
        {
            waypoints2[i].x = -waypoints1[i].x;
            waypoints2[i].y = waypoints1[i].y;
        }
        for (int i = 0; i < k; i++)
        {
            // Delays of i * 0.15 s space the hazards out along the path so they follow one
            // another. SetLoops(-1) repeats the pass indefinitely.
            hazards1[i].transform.DOPath(waypoints1, timeRun1, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i * 0.15f).SetEase(Ease.Linear).SetLoops(-1);
        }
        for (int i = 0; i < k; i++)
        {
            hazards2[i].transform.DOPath(waypoints2, timeRun1, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i * 0.15f).SetEase(Ease.Linear).SetLoops(-1);
        }


    }

}
