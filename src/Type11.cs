/*
 * Sweeps one group of hazards in from the left into a grid seven wide. It then passes the group to
 * the inherited Run under the same player and isdanduoi checks as the other patterns. timespace
 * grows by TIME on every enable.
 */
using UnityEngine;
using DG.Tweening;

public class Type11 : LV1_W1_ALL {
    int sl;
    float tile;
    float TIME;
    float timespace = 4;
    GameObject[] hazards = new GameObject[40];//mảng khởi tạo
    GameObject[] group1 = new GameObject[1];

    void Awake()
    {
        group1[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
        tile = Done_GameController.Current.heSoTiLeManHinh;
    }

	void OnEnable () {

        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timespace += TIME;
        nhom3();
        delay1 = 5;
        timerun = 0.7f;
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
        {
            Run(group1);
        }
    }

    void nhom3()
    {
        sl = group1[0].transform.childCount;
        for (int i = 0; i < sl; i++)
        {
            hazards[i] = group1[0].transform.GetChild(i).gameObject;
            // Each row of seven starts stacked at x -4.2, rising 0.6 per row; the integer division
            // i / 7 gives the row.
            hazards[i].transform.position = new Vector3(-4.2f, (i / 7) * 0.6f) * tile;
        }


        for (int i = 0; i < sl; i++)
        {
            // Column i % 7 maps to x values from 2.4 down to -2.4, and rows descend from 2.4 in
            // steps of 0.8. For example, i = 9 lands at (0.8, 1.6) with a 0.2 s delay, so each
            // column sets off 0.1 s after the one before it.
            Vector3 vitri = new Vector3(-(i % 7 - 3) * 0.8f, -(i / 7) * 0.8f + 2.4f, 0) * tile;
            hazards[i].transform.DOMove(vitri, timespace).SetDelay((i % 7) * 0.1f).SetEase(Ease.InOutCubic);

        }
    }
}
