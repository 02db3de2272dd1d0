/*
 * Sends every child of the first child of the object tagged group1 along one 15-point looping path
 * with DOTween, staggered by 0.15 s each, as a trail of enemies. The lap time is the base 8 s plus
 * the level delay read on each enable. OnDisable restores the base so the delay is added only once
 * per enable.
 */
using UnityEngine;
using DG.Tweening;

public class Type5 : MonoBehaviour {
    int k;
    GameObject group1;
    float tile;
    float TIME;
    float timerun = 8f;
    void OnDisable()
    {
        timerun = 8f;
    }
    void Awake()
    {
        group1 = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
		tile = Done_GameController.Current.heSoTiLeManHinh;
    }
    void OnEnable()
    {
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timerun += TIME;
        GameObject[] hazards = new GameObject[20];
        k = group1.transform.childCount;
        for(int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
        }

        for (int i = 0; i < k; i++)
        {
			// The start point equals the path's last point, so each lap ends where the enemy began
			// and a restart shows no jump.
			hazards[i].transform.position = new Vector3(-4.5f, 3.5f, 0) * tile;

			// The path is rebuilt for each child with the same values, already multiplied by the
			// screen ratio.
			Vector3[] waypoints1 = new Vector3[15]
            {
				new Vector3(-4.5f, 4f, 0) * tile,
				new Vector3(-2f, 4f, 0) * tile,
				new Vector3(2f, 4f, 0) * tile,
				new Vector3(2f, 2f, 0) * tile,
				new Vector3(-2f, 1.4f, 0) * tile,
				new Vector3(-2f, 0, 0) * tile,
				new Vector3(0, -1f, 0) * tile,
				new Vector3(2, -2f, 0) * tile,
				new Vector3(2, -4f, 0) * tile,
				new Vector3(-2f, -4f, 0) * tile,
				new Vector3(-2, -2, 0) * tile,
				new Vector3(0, -1, 0) * tile,
				new Vector3(2, 0, 0) * tile,
				new Vector3(-0.5f, 2.3f, 0) * tile,
				new Vector3(-4.5f, 3.5f, 0) * tile,
            };
			hazards[i].transform.DOPath(waypoints1, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay( i* 0.15f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
        }
    }

}
