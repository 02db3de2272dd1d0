/*
 * Arranges two groups of hazards into a formation each time the object is enabled. Every child of
 * the first group starts at the left edge and tweens into three columns left of centre; every
 * child of the second group starts at the right edge and tweens into four columns at or right of
 * centre. Awake caches the screen scale factor and the first two children of the object tagged
 * group1. OnEnable reads TIME from the EnemyLevel1_2 on the parent's second child, starts both
 * formations, sets the inherited timing fields and passes the groups to the inherited Run unless
 * that enemy has found the player or isdanduoi is nonzero.
 */
using UnityEngine;
using DG.Tweening;

public class Type10 : LV1_W1_ALL {
    /// <summary>
    /// Each column subtracts its own end index, so the last hazard in a full column always gets row
    /// y - 1, which is 3.5 before scaling.
    /// </summary>
    const int y = 6;
    float tile;
    float TIME;
    GameObject[] group = new GameObject[2];

    /// <summary>
    /// Tween duration. OnEnable adds TIME to whatever value this already holds, so with TIME 2 it
    /// is 3 after the first enable and 5 after the second.
    /// </summary>
    float timespace = 1;

    void Awake() {

        tile = Done_GameController.Current.heSoTiLeManHinh;
        for (int i = 0; i < 2; i++) {
            group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
        }
    }
	
	void OnEnable () {

        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timespace += TIME;
        Turn1(group[0]);
        Turn2(group[1]);
        delay1 = 4;
        timerun = 0.8f;
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
        {
            Run(group);
        }
        
    }
    void Turn1(GameObject group1) {
        int count = group1.transform.childCount;//so con
        // Holds at most 40 children. Slots past count stay null, and the null checks below skip
        // them when a group has fewer than 6 or 10 children.
        GameObject[] hazards = new GameObject[40];//mảng khởi tạo
        for (int i = 0; i < count; i++) {
            hazards[i] = group1.transform.GetChild(i).gameObject;
            hazards[i].transform.position = new Vector3(-3.5f,  0)*tile;
        }

        // The column at x -0.7 puts indices 0 to 5 in rows 0 to 5, at heights 0 to 3.5.
        for (int i = 0; i < 6; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(-0.7f, (i - 6 + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }
        for (int i = 6; i < 10; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(-1.4f, (i - 10 + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }
        // The remaining children form the outer column, counted back from the last child so that
        // it also tops out at 3.5. With 14 children, indices 10 to 13 land at heights 1.4 to 3.5.
        for (int i = 10; i < count; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(-2.1f, (i - count + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }

    }
    void Turn2(GameObject group1)
    {
        int count = group1.transform.childCount;//so con
        GameObject[] hazards = new GameObject[40];//mảng khởi tạo
        for (int i = 0; i < count; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
            hazards[i].transform.position = new Vector3(3.5f, 0) * tile;
        }

        // The centre column at x 0 runs from (0 - 2) * 0.7 = -1.4 up to 3.5. The columns at 0.7
        // and 1.4 start at 0 and 1.4, and every column tops out at 3.5.
        for (int i = 0; i < 8; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(0, (i - 8 + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }
        for (int i = 8; i < 14; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(0.7f, (i - 14 + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }
        for (int i = 14; i < 18; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(1.4f, (i - 18 + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }
        for (int i = 18; i < count; i++)
        {
            if (hazards[i] != null)
            hazards[i].transform.DOMove(new Vector3(2.1f, (i - count + y) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
        }

    }
}
