/*
 * Moves the children of the first child of the object tagged group1 along a 15-point zigzag down
 * the screen with DOTween, each looping forever. The path is scaled by the screen ratio once, on
 * the first enable. Each enable adds the level delay to the lap time, and OnDisable restores the
 * 10 s base.
 */
using UnityEngine;
using DG.Tweening;

public class Type7 : MonoBehaviour {
    

    Vector3[] waypoints = new Vector3[15]
    {
		new Vector3 (3.5f, 4f, 0f),
		new Vector3 (0, 4.5f, 0f),
		new Vector3 (-3.5f, 4, 0f),
		new Vector3 (-3.5f, 2f, 0f),
		new Vector3 (0, 2.5f, 0f),
		new Vector3 (3.5f, 2, 0f),
		new Vector3 (3.5f, 0, 0),
		new Vector3 (0, 0.5f, 0),
		new Vector3 (-3.5f, 0, 0),
		new Vector3 (-3.5f, -2, 0),
		new Vector3 (0f, -1.5f, 0f),
		new Vector3 (3.5f, -2f, 0f),
		new Vector3 (3.5f, -4, 0),
		new Vector3 (0, -3.5f, 0),
		new Vector3 (-3.5f, -4, 0)
        };
    GameObject group1;
    float TIME;
    bool daNhanTile;
    /// <summary>
    /// A lap's length in seconds; with a level delay of 2 a lap takes 12 s.
    /// </summary>
    public float timerun = 10f;
    GameObject[] hazards = new GameObject[10];
    void OnDisable()
    {
        timerun = 10f;
    }
    void Awake()
    {
        group1 = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
    }
    void OnEnable()
    {
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timerun += TIME;
        for (int j = 0; j < 15 && !daNhanTile; j++)
        {
            // Scales the stored array itself, once, on the first enable.
            waypoints[j] = waypoints[j] * Done_GameController.Current.heSoTiLeManHinh;
        }
        daNhanTile = true;

        // The hazards array holds ten entries, so the group is expected to have at most ten
        // children.
        int k = group1.transform.childCount;
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < k; i++)
        {
            if (hazards[i] != null)
            {
                hazards[i].transform.position = waypoints[0];
                // Each child is snapped to the first waypoint and starts 0.15 s after the one
                // before it.
                hazards[i].transform.DOPath(waypoints, timerun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.15f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
            }

        }

    }
}
