/*
 * Base class that loops objects around a diamond. A subclass calls Run with its groups. After
 * delay1 seconds, each child's current position is taken as a centre, and the child follows a
 * 4-second linear path to points 0.7 above, left of, below and right of that centre, then back to
 * the centre.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class XoayVongHinhVuong : MonoBehaviour
{
    /// <summary>
    /// Room for up to 10 groups of up to 100 children each.
    /// </summary>
    private GameObject[,] hazards = new GameObject[100, 10];
    int[] soluong = new int[20];
    [SerializeField]
    protected float timerun = 0;
    [SerializeField]
    protected float delay1;
   protected int sothutu;
    protected void Run(GameObject[] group)
    {
        StartCoroutine(waitbt1(group));
    }
    IEnumerator waitbt1(GameObject[] group)
    {
        yield return new WaitForSeconds(delay1);
        for (int i = 0; i < group.Length; i++)
        {
            soluong[i] = group[i].transform.childCount;
        }
        for (int i = 0; i < group.Length; i++)
        {
            for (int j = 0; j < soluong[i]; j++)
            {
                hazards[j, i] = group[i].transform.GetChild(j).gameObject;
            }
        }
        for (int i = 0; i < group.Length; i++)
        {
            for (int j = 0; j < soluong[i]; j++)
            {
                // The path ends at the start point, so a Restart loop continues from the same
                // place without a jump.
                Vector3[] waypoints = new[]
              {
                   0.7f* Vector3.up+hazards[j,i].transform.position,
                   0.7f* Vector3.left+hazards[j,i].transform.position,
                   0.7f* Vector3.down+hazards[j,i].transform.position,
                   0.7f* Vector3.right+hazards[j,i].transform.position,
                  hazards[j,i].transform.position
              };
                hazards[j, i].transform.DOPath(waypoints, 4, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetEase(Ease.Linear).SetLoops(-2, LoopType.Restart);
            }
        }
    }
}
