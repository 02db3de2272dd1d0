/*
 * Forms two groups of enemies into rows of vertical columns with DOTween, then may hand them to
 * the inherited Run. Awake takes the first two children of the object tagged group1. Each enable
 * sets the approach time to 2 s plus the level delay, and Turn1 and Turn2 move the groups in from
 * the lower left and lower right corners. Run is called only when the EnemyLevel1_2 component does
 * not report isfindPlayer and its isdanduoi is 0.
 */
using UnityEngine;
using DG.Tweening;
public class Type8 : LV1_W1_ALL {


    GameObject[] group = new GameObject[2];
  

    /// <summary>
    /// Seconds taken to move into the rows; OnEnable sets it to the base 2 s plus the level delay.
    /// </summary>
    float timespace = 2f;


    float tile;
    float TIME;

    void OnEnable()
    {
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        timespace = 2f + TIME;
        Turn1(group[0]);
        Turn2(group[1]);
        // These inherited values are set after the approach moves start and before Run is called.
        timerun = 0.8f;
        delay1 = 4f;
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer
            && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
        {
            Run(group);
        }
    }
    void Awake()
    {
        tile = Done_GameController.Current.heSoTiLeManHinh;
        for (int i = 0; i < 2; i++)
        {
            group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
        }
    }


    void Turn1(GameObject group1)
    {

        int k = group1.transform.childCount;
        GameObject[] hazards = new GameObject[10];
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < k; i++)
        {
            // Every child first jumps off screen at (-6, -6) times tile.
            hazards[i].transform.position = (Vector3.left + Vector3.down) * 6 * tile;
        }
        for (int i = 0; i < 6; i++)
        {
            if (hazards[i] != null)
            {
                // Column at x = -0.7, 0.7 apart: index 0 goes to y 2.8 and index 5 goes to y -0.7.
                hazards[i].transform.DOMove(new Vector3(-0.7f, (4 - i) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);

            }
        }

        for (int i = 6; i < 10; i++)
        {
            if (hazards[i] != null)
            {
                // Column at x = -1.4: index 6 goes to y 2.1 and index 9 goes to y 0.
                hazards[i].transform.DOMove(new Vector3(-1.4f, (9 - i) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
            }
        }
    }

    void Turn2(GameObject group1)
    {

        int k = group1.transform.childCount;
        GameObject[] hazards = new GameObject[21];
        for (int i = 0; i < k; i++)
        {
            hazards[i] = group1.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < k; i++)
        {
            // The second group starts off screen at (6, -6) times tile.
            hazards[i].transform.position = (Vector3.right + Vector3.down) * 6 * tile;

        }
        for (int i = 0; i < 9; i++)
        {
            if (hazards[i] != null)
            {
                // Column at x = 0 from y 4.2 for index 0 down to y -1.4 for index 8.
                hazards[i].transform.DOMove(new Vector3(0, (6 - i) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
            }

        }
        for (int i = 9; i < 16; i++)
        {
            if (hazards[i] != null)
            {
                // Column at x = 0.7 from y 3.5 for index 9 down to y -0.7 for index 15.
                hazards[i].transform.DOMove(new Vector3(0.7f, (14 - i) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
            }

        }
        // Enemies from 16 on go to x = 1.4, after the column that ends with enemy 15.
        for (int i = 16; i < k; i++)
        {
            if (hazards[i] != null)
            {
                // Heights count down from the child count; with 21 children, index 16 goes to y
                // 3.5 and index 20 goes to y 0.7.
                hazards[i].transform.DOMove(new Vector3(1.4f, (k - i) * 0.7f, 0) * tile, timespace).SetDelay(0).SetEase(Ease.Linear);
            }
        }
    }
}
