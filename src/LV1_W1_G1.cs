/*
 * On each enable, places every child of group1 (up to 15) at (3.5, -1.2) and flies it along a
 * linear path: up the right side to y = 3.2, then across to a slot in a row. Children start one
 * second apart. With k = 5 the slot x values run from -1.4 to 1.4 in steps of 0.7, times traiphai,
 * so a negative traiphai mirrors the order.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Plugins.Core.PathCore;

public class LV1_W1_G1 : MonoBehaviour {

    private int k;
    public GameObject group1;
    public int traiphai;
    public float timerun = 10;
    GameObject[] hazards = new GameObject[15];
    void OnEnable()
    {
        k = group1.transform.childCount;
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
         }

        bayluon();
    }
   private void bayluon()
    {
        for (int i = 0; i < k; i++)
        {
           Vector3[] waypoints = new[]
           {
            new Vector3(3.5f, -1.2f, 0),
            new Vector3(2.5f, -1.2f, 0),
           new Vector3(2.4f, 3.2f, 0),
           new Vector3((i-0.5f*(k-1))*0.7f*traiphai,3.2f,0),
         
           };
            hazards[i].transform.position = new Vector3(3.5f, -1.2f, 0);
            hazards[i].transform.DOPath(waypoints, timerun, PathType.Linear, PathMode.Ignore, 1, Color.blue).SetDelay(i).SetEase(Ease.Linear);
        }      
    }
    
}
