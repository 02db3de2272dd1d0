/*
 * Moves six trail particles endlessly around a closed six-point loop, each starting at a different
 * point. Hienthi builds one seven-point path per particle by rotating the base loop one step at a
 * time, places each particle at its start and starts an infinite linear DOTween path on it;
 * OnDisable kills those tweens.
 */
using UnityEngine;
using DG.Tweening;
public class MovePaticalOnPath : MonoBehaviour
{
    public GameObject parent;
    public float heSoDieuChinh;
    public float time;
    private GameObject[] SixPartical = new GameObject[6];
    /// <summary>
    /// Base loop points; Awake lowers each y by heSoDieuChinh once per instance, before OnEnable
    /// builds any paths.
    /// </summary>
    public Vector3[] waypoints = new Vector3[]
    {
        new Vector3 (-1.260822f, 2.264216f, 90f),
        new Vector3(0.005346656f, 3.015129f, 90f),
        new Vector3(1.285663f, 2.262475f, 90f),
        new Vector3(1.285663f, 0.7472855f, 90f),
        new Vector3(-0.003378898f, -0.006540418f, 90f),
        new Vector3(-1.279163f, 0.7452065f, 90f)
    };
    [SerializeField]
    public Vector3[] way= new Vector3[7];
    public Vector3[] way1 = new Vector3[7];
    public Vector3[] way2 = new Vector3[7];
    public Vector3[] way3 = new Vector3[7];
    public Vector3[] way4 = new Vector3[7];
    public Vector3[] way5 = new Vector3[7];
    private Tween[] mytween = new Tween[6];
    private void Awake()
    {
        for (int i = 0; i < 6; i++)
        {
            waypoints[i].y -= heSoDieuChinh;
        }
    }
    private void OnEnable()
    {
        Hienthi();    
    }
    public void Hienthi()
    {
        for (int i = 0; i < 6; i++)
            SixPartical[i] = parent.transform.GetChild(i).gameObject;
        for (int i = 0; i < 6; i++)
            SixPartical[i].GetComponent<TrailRenderer>().sortingOrder = 11;
        for (int i = 0; i < 6; i++)
            way[i] = waypoints[i];
        // Repeating the first point closes the loop so each lap ends where it began.
        way[6] = waypoints[0];
        SetVT(way, way1);
        SetVT(way1, way2);
        SetVT(way2, way3);
        SetVT(way3, way4);
        SetVT(way4, way5);
        for (int i = 0; i < 6; i++)
            SixPartical[i].transform.position = waypoints[i];
        RUN(SixPartical[0], way, ref mytween[0]);
        RUN(SixPartical[1], way1, ref mytween[1]);
        RUN(SixPartical[2], way2, ref mytween[2]);
        RUN(SixPartical[3], way3, ref mytween[3]);
        RUN(SixPartical[4], way4, ref mytween[4]);
        RUN(SixPartical[5], way5, ref mytween[5]);
    }
    /// <summary>
    /// Shifts the source path forward one point, e.g. way w0..w5,w0 gives way1 w1..w5,w0,w1, so
    /// particle i starts at waypoints[i].
    /// </summary>
    private void SetVT(Vector3[] nguon, Vector3[] dich)
    {
        for (int i = 0; i < 6; i++)
            dich[i] = nguon[i+1];
        dich[6] = dich[0];
    } 
    private void RUN(GameObject partical, Vector3[] path, ref Tween tween )
    {
        // SetLoops(-1) repeats forever; the tween is kept so OnDisable can kill it, and each
        // OnEnable starts fresh ones.
        tween= partical.transform.DOPath(path, time, PathType.Linear, PathMode.TopDown2D, 10).SetEase(Ease.Linear).SetLoops(-1);
    }    
    private void OnDisable()
    {
        for (int i = 0; i < 6; i++)
            if (mytween[i] != null)
                mytween[i].Kill();
    }    

}
