/*
 * Runs three lanes of hazards down weaving curves, then lifts each hazard back up into a stacked
 * formation. Awake caches the first three children of the group1 object. OnEnable scales the base
 * paths once, derives the other lanes by horizontal shifts and collects the children. It then
 * calls Turn1 to place them, the three Move methods to start the path tweens, and Moveup to queue
 * the final rise. Within a lane, even and odd indices follow two paths whose x values alternate
 * out of phase, so the chain weaves.
 */
using UnityEngine;
using DG.Tweening;

public class Type13 : MonoBehaviour {
    /// <summary>
    /// This is read from the game controller on every enable, but the waypoints keep the value from
    /// the first enable because they are scaled only once. Turn1 and Moveup use the current value.
    /// </summary>
    public float tile;
    float TIME;
    GameObject[] group = new GameObject[3];
    GameObject[] listEnemy1 = new GameObject[40];
    GameObject[] listEnemy2 = new GameObject[40];
    GameObject[] listEnemy3 = new GameObject[40];

    /// <summary>
    /// These are in unscaled units; the first OnEnable multiplies them by tile in place.
    /// </summary>
    Vector3[] waypoints1 = new Vector3[]
    {
        new Vector3(-2.5f, 6, 0),
        new Vector3(-1.5f, 5, 0),
        new Vector3(-2.5f, 4, 0),
        new Vector3(-1.5f, 3, 0),
        new Vector3(-2.5f, 2, 0),
        new Vector3(-1.5f, 1, 0),
        new Vector3(-2.5f, 0, 0),


        new Vector3(-1.5f, -1, 0),
        new Vector3(-2.5f, -2, 0),
        new Vector3(-1.5f, -3, 0),
        new Vector3(-2.5f, -4, 0),
        new Vector3(-1.5f, -5, 0),
        new Vector3(-2.5f, -6, 0),
    };
    Vector3[] waypoints2 = new Vector3[] {
        new Vector3(-1.5f, 6, 0),
        new Vector3(-2.5f, 5, 0),
        new Vector3(-1.5f, 4, 0),
        new Vector3(-2.5f, 3, 0),
        new Vector3(-1.5f, 2, 0),
        new Vector3(-2.5f, 1, 0),
        new Vector3(-1.5f, 0, 0),
        new Vector3(-2.5f, -1, 0),
        new Vector3(-1.5f, -2, 0),
        new Vector3(-2.5f, -3, 0),
        new Vector3(-1.5f, -4, 0),
        new Vector3(-2.5f, -5, 0),
        new Vector3(-1.5f, -6, 0),

    };
    Vector3[] waypoints3 = new Vector3[13];
    Vector3[] waypoints4 = new Vector3[13];
    Vector3[] waypoints5 = new Vector3[13];
    Vector3[] waypoints6 = new Vector3[13];
    /// <summary>
    /// Horizontal spacing between the three lanes; it is also scaled by tile in place, once.
    /// </summary>
    Vector3 tinhtien = new Vector3(2.0f, 0, 0);
    /// <summary>
    /// Per-index stagger in seconds, used for both the path tweens and the rise.
    /// </summary>
    float heso = 0.15f;
    float timespace = 5;
    /// <summary>
    /// Set after the first scaling and never cleared, so later enables reuse the scaled paths.
    /// </summary>
    bool daNhanTile;

    void Awake()
    {
        for (int i = 0; i < 3; i++)
        {
            group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
        }
    }
	
	void OnEnable () {

        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timespace = 5 + TIME;
        tile = Done_GameController.Current.heSoTiLeManHinh;

        // Scaling mutates the fields, so waypoints1, waypoints2 and tinhtien are scaled on the
        // first enable only.
        for (int i = 0; i < 13 && !daNhanTile; i++)
        {
            waypoints1[i] = waypoints1[i] * tile;
            waypoints2[i] *= tile;
        }
        if (!daNhanTile)
            tinhtien = tinhtien * tile;
        daNhanTile = true;

        // Lane 2 shifts the base paths by one spacing and lane 3 by two. Before scaling, lane 1
        // weaves between x -2.5 and -1.5, lane 2 between -0.5 and 0.5, and lane 3 between 1.5 and
        // 2.5.
        for (int i = 0; i < 13; i++)
        {
            waypoints3[i] = waypoints1[i] + tinhtien;
            waypoints4[i] = waypoints2[i] + tinhtien;
            waypoints5[i] = waypoints1[i] + tinhtien + tinhtien;
            waypoints6[i] = waypoints2[i] + tinhtien + tinhtien;
        }
        // All three lists are filled using the first group's child count, so the other two groups
        // need at least that many children. Each list holds at most 40.
        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            listEnemy1[i] = group[0].transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            listEnemy2[i] = group[1].transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            listEnemy3[i] = group[2].transform.GetChild(i).gameObject;
        }
        Turn1();
        Move1();
        Move2();
        Move3();
        Moveup();
    }


    /// <summary>
    /// Places every hazard at y 6 on the first point of its path. Even indices go to the lane's
    /// left x and odd indices to its right x, matching waypoints1 and waypoints2 shifted for each
    /// lane.
    /// </summary>
    void Turn1()
    {

        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            if (i % 2 == 0)
            {
                listEnemy1[i].transform.position = new Vector3(-2.5f, 6, 0)*tile;
                listEnemy2[i].transform.position = new Vector3(-0.5f, 6, 0)*tile;
                listEnemy3[i].transform.position = new Vector3(1.5f, 6, 0)*tile;
            }
            else
            {
                listEnemy1[i].transform.position = new Vector3(-1.5f, 6, 0)*tile;
                listEnemy2[i].transform.position = new Vector3(0.5f, 6, 0)*tile;
                listEnemy3[i].transform.position = new Vector3(2.5f, 6, 0)*tile;
            }
        }
    }

    void Move1()
    {
        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            if (i % 2 == 0)
            {
                // CatmullRom draws smooth curves through the points. With a delay of i * 0.15 s
                // the chain enters one hazard at a time, and each hazard reaches y -6 after
                // timespace.
                listEnemy1[i].transform.DOPath(waypoints1, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
            else
            {
                listEnemy1[i].transform.DOPath(waypoints2, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
        }
    }
    void Move2()
    {
        for (int i = 0; i < group[1].transform.childCount; i++)
        {

            if (i % 2 == 0)
            {
                listEnemy2[i].transform.DOPath(waypoints3, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
            else
            {
                listEnemy2[i].transform.DOPath(waypoints4, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
        }
    }

    void Move3()
    {
        for (int i = 0; i < group[2].transform.childCount; i++)
        {

            if (i % 2 == 0)
            {
                listEnemy3[i].transform.DOPath(waypoints5, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
            else
            {
                listEnemy3[i].transform.DOPath(waypoints6, timespace, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i * heso).SetEase(Ease.Linear);
            }
        }
    }

    /// <summary>
    /// A hazard's path ends at i * heso + timespace, and its rise starts 5 * heso = 0.75 s later,
    /// lasting a quarter of timespace. Even index i goes to y 4 - 0.5i and odd indices go 0.5
    /// higher. So i = 2 and i = 3 both stop at 3, pairing a lane's two path ends into one row.
    /// </summary>
    void Moveup()
    {
        for (int i = 0; i < group[0].transform.childCount; i++)
        {
            if (i % 2 == 0)
            {
                // With TIME 0, timespace is 5, so i = 2 starts rising at 5 + 0.75 + 0.3 = 6.05 s
                // and takes 1.25 s to reach y 3 * tile. Only Y is tweened, so x stays where the
                // path ended.
                listEnemy1[i].transform.DOMoveY((4 - i * 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
                listEnemy2[i].transform.DOMoveY((4 - i * 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
                listEnemy3[i].transform.DOMoveY((4 - i * 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
            }
            else
            {
                listEnemy1[i].transform.DOMoveY(((4 - i * 0.5f) + 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
                listEnemy2[i].transform.DOMoveY(((4 - i * 0.5f) + 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
                listEnemy3[i].transform.DOMoveY(((4 - i * 0.5f) + 0.5f) * tile, timespace * 0.25f).SetDelay(timespace + 5 * heso + i * heso).SetEase(Ease.Linear);
            }
        }
    
    }
}
