/*
 * Brings in a wave of five enemy groups: each group's members wait off screen on one side, then
 * follow a four-point path into a row. Awake collects the groups from the object tagged group1,
 * and OnEnable starts one coroutine per group with staggered delays. It also calls the inherited
 * Run when the enemy at sibling index 1 has not found the player and its isdanduoi is 0.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using GameSparks.Core;

public class Type1 : LV1_W1_ALL
{
    GameObject[] group_enemy = new GameObject[5];
    float tile;
    public float TIME;
    private void Awake()
    {
        tile = Done_GameController.Current.heSoTiLeManHinh;
        for (int i = 0; i < 5; i++)
        {
            group_enemy[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
        }
    }
    private void OnEnable()
    {
       
            StartCoroutine(Group1(3, group_enemy[0], 1, 3f, 3.2f));
            StartCoroutine(Group1(1, group_enemy[1], -1, 3f, 2.4f));
            StartCoroutine(Group1(4, group_enemy[2], -1, 3f, 0.8f));
            StartCoroutine(Group1(0, group_enemy[3], 1, 3f, 1.6f));
            StartCoroutine(Group1(2, group_enemy[4],  1, 3F, 0f));
            timerun = 0.7f;
            delay1 = 15;
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi==0) {
            Run(group_enemy);
        }

    }
   
    
    /// <summary>
    /// traiphai picks the side, 1 entering from the right and -1 from the left; y is the row height
    /// before screen scaling.
    /// </summary>
    IEnumerator Group1(int delay, GameObject group, int traiphai,float timerun, float y)
    {
        int k = group.transform.childCount;
        GameObject[] hazards = new GameObject[k];
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group.transform.GetChild(i).gameObject;
            hazards[i].transform.position = new Vector3(6.5f * traiphai * tile, -1.2f*tile, 0);
        }
        yield return new WaitForSeconds(delay );
        for (int i = 0; i < k; i++)
        {
                Vector3[] path = new Vector3[]{
                    new Vector3(6.5f * traiphai * tile, -1.2f * tile, 0),
                     new Vector3(2.5f * traiphai * tile, -1.2f * tile, 0),//diem dao chieu
                            new Vector3(2.4f * traiphai * tile, y*tile, 0),
                            new Vector3((i-0.5f*(k-1) )* 0.7f * traiphai * tile,y * tile, 0
                )};
            // SetDelay adds delay again after the wait, so member i starts moving after 2 × delay
            // + 0.15 × i seconds.
            hazards[i].transform.DOPath(path, timerun, PathType.Linear, PathMode.Ignore, 1, Color.blue).SetDelay(delay + i * 0.15f);

        }
       
    }
}
