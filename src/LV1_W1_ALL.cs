/*
 * Base class that sways groups of objects side to side. A subclass calls Run with its groups.
 * After delay1 seconds, every child moves left by 0.35 × tyle over timerun seconds, then moves
 * back and forth by 0.7 × tyle over timerun × 2 seconds, endlessly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public abstract class LV1_W1_ALL : MonoBehaviour
{
    /// <summary>
    /// Room for up to 20 groups of up to 100 children each.
    /// </summary>
    private GameObject[,] hazards = new GameObject[100, 20];
    int[] soluong = new int[20];
    [SerializeField]
    protected float timerun=0;
    [SerializeField]
    protected float delay1;
     float tyle;
    protected void Run (GameObject[] group)
    {
        // The screen ratio is read once per Run and used for both moves.
        tyle = Done_GameController.Current.heSoTiLeManHinh;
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
                hazards[j, i].transform.DOMoveX(hazards[j, i].transform.position.x - 0.35f*tyle, timerun, false).SetEase(Ease.Linear);
            }
        }
        yield return new WaitForSeconds(timerun);
        // Children are read again after the first move, so the endless sway uses the children
        // present at that point.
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
                // Starting from the left edge, the yoyo gives a range from 0.35 × tyle left of the
                // start to 0.35 × tyle right of it.
                hazards[j, i].transform.DOMoveX(hazards[j, i].transform.position.x+0.7f*tyle, timerun*2, false).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
            }
        }
    }

}
