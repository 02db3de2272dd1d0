/*
 * Flies every child of group1 along one shared path and then parks it in a grid. OnEnable builds a
 * 20-point path: a start at (5, -5), a six-point hexagon, the same hexagon at 0.6 and 0.3 scale,
 * then the origin. Each child is placed at the start and follows the path over timeRun seconds,
 * starting 0.15 s after the previous child, then moves to its grid slot in 0.5 s.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Plugins.Core.PathCore;

using UnityEngine;

public class LV12_W3 : MonoBehaviour {

    private int k;
    public GameObject group1;
    public float timeRun = 10f;
    /// <summary>
    /// Holds at most 40 children.
    /// </summary>
    private GameObject[] hazards = new GameObject[40];
    private Vector3[] waypoints = new[]
            {
                new Vector3(0f, -2.8f, 0),
                new Vector3(-2.5f, -1.25f, 0),
                 new Vector3(-2.5f, 1.25f, 0),
                 new Vector3(0f, 2.8f, 0),
                 new Vector3(2.5f, 1.25f, 0),
                new Vector3(2.5f, -1.25f, 0),
            };

    private Vector3[] waypoints1 = new Vector3[6];
    private Vector3[] waypoints2 = new Vector3[6];
    private Vector3[] waypoints_total = new Vector3[20];

    void OnEnable()
    {
        for (int i = 0; i < 6; i++)
        {
            waypoints1[i] = waypoints[i] * 0.6f;
            waypoints2[i] = waypoints[i] * 0.3f;
        }
        waypoints_total[0] = new Vector3(5, -5f, 0);
        for (int i = 1; i < 7; i++)
        {
            waypoints_total[i] = waypoints[i - 1];
        }
        for (int i = 7; i < 13; i++)
        {
            waypoints_total[i] = waypoints1[i - 7];
        }
        for (int i = 13; i < 19; i++)
        {
            waypoints_total[i] = waypoints2[i - 13];
        }
        waypoints_total[19] = new Vector3(0f, 0f, 0);

        k = group1.transform.childCount;
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
            hazards[i].transform.position = waypoints_total[0];
       

        }


        for (int i = 0; i < k; i++)
        {
            // Grid slot: the column is i / 6 and the row is i % 6. For i = 7 that gives (-1.2,
            // -0.4).
            Vector3 vitri = new Vector3((i /6 - 3) * 0.8f + 0.4f, (i %6 - 3) * 0.8f + 1.2f, 0);
            hazards[i].transform.DOPath(waypoints_total, timeRun, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.15f).SetEase(Ease.Linear);
            // The move waits 5 × (i/6 + 2) × 0.15 s plus timeRun after enabling. For i = 7 that is
            // 2.25 s plus timeRun, after its path has ended at 1.05 s plus timeRun.
            hazards[i].transform.DOMove(vitri, 0.5f).SetDelay(5 *((i/6)+2f) * 0.15f + timeRun);
        }
    }

}
