/*
 * Flies thirty enemies, the children of the first child of the object tagged group1, into a
 * six-by-five grid. OnEnable reads TIME from the EnemyLevel1_2 component on the parent's second
 * child and splits the children into six arrays of five with Tachnhom. It then starts thuchien,
 * which hands the arrays in pairs to Nhom1, Nhom2 and Nhom3. Each pair flies one CatmullRom path
 * and its mirror in x, then tweens into its slots, with all points scaled by
 * Done_GameController.Current.heSoTiLeManHinh. Unity runs Awake before OnEnable, so group[0] is
 * set before Tachnhom reads it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
public class Type37 : LV1_W1_ALL
{
    float TIME;
    /// <summary>
    /// Holds one element, the parent of the enemies, set in Awake; OnEnable passes the array itself
    /// to Run.
    /// </summary>
    GameObject[] group=new GameObject[1];
    GameObject[] enemy= new GameObject[40];
    /// <summary>
    /// enemy0 to enemy5 each take five consecutive children: enemy0 gets 0 to 4, enemy1 gets 5 to
    /// 9, and enemy5 gets 25 to 29.
    /// </summary>
    GameObject[] enemy0 = new GameObject[5];
    GameObject[] enemy1 = new GameObject[5];
    GameObject[] enemy2 = new GameObject[5];
    GameObject[] enemy3 = new GameObject[5];
    GameObject[] enemy4 = new GameObject[5];
    GameObject[] enemy5 = new GameObject[5];
  // Use this for initialization
	void Awake ()
    {
        group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}
    void OnEnable()
    {
        // TIME is read on every enable and is added to each path tween's length.
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        // Tachnhom must come first, because StartCoroutine runs thuchien up to its first yield at
        // once, so Nhom1 and Nhom2 read the arrays in this same call.
        Tachnhom();
        StartCoroutine(thuchien());
        delay1 = 5;
        timerun = 0.7f;
        // Run gets the group only when isfindPlayer is false and isdanduoi is 0; the formation
        // tweens start either way.
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
        {
            Run(group);
        }
        
    }
    /// <summary>
    /// Nhom3 starts one second after the first two pairs, so its fifth enemy lands at 1 + 0.4 + 2 +
    /// TIME + 1 = 4.4 + TIME s, against 2.4 + TIME s for the last of Nhom1 and Nhom2.
    /// </summary>
    IEnumerator thuchien()
    {
        Nhom1(enemy0, enemy1);
        Nhom2(enemy2, enemy3);
        yield return new WaitForSeconds(1);
        Nhom3(enemy4, enemy5);
    }
    void Tachnhom()
    {
        // i / 5 picks the array and i % 5 the slot: i = 17 gives 3 and 2, so child 17 goes to
        // enemy3[2]. group[0] needs at least thirty children, or GetChild throws.
        for (int i = 0; i < 30; ++i)
        {
            enemy[i] = group[0].transform.GetChild(i).gameObject;
            if (i / 5 == 0)
            {
                enemy0[i] = enemy[i];
            }
            else if (i / 5 == 1)
            {
                enemy1[i % 5] = enemy[i];
            }
            else if (i / 5 == 2)
            {
                enemy2[i % 5] = enemy[i];
            }
            else if (i / 5 == 3)
            {
                enemy3[i % 5] = enemy[i];
            }
            else if (i / 5 == 4)
            {
                enemy4[i % 5] = enemy[i];
            }
            else if (i / 5 == 5)
            {
                enemy5[i % 5] = enemy[i];
            }
        }
    }
    /// <summary>
    /// Launches two groups of five on one timetable, one along path2 and one along its mirror
    /// path3, each enemy starting 0.1 s after the one before it.
    /// </summary>
    void Nhom1(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            // Built inside the loop so each enemy gets fresh points; a single shared array would
            // be scaled again on every pass. The z of 90 is scaled too.
            Vector3[] path2 ={
                               new Vector3( -3.48169f, -4.471291f,90),
                               new Vector3( 0,-2.6f,90),
                               new Vector3( 1.75195f, -1.092091f,90),
                               new Vector3( 2.534935f, 0.8653732f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            // For i = 4 the path runs from 0.4 s to 1.4 + TIME s. Resolution 10 sets how finely
            // the path is sampled, and blue is its gizmo colour.
            enemy[i].transform.DOPath(path2, 1f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

           // The move to the slot starts as the path ends, 1 s plus TIME after it begins. Slots step
           // down from y = 3.6 by 0.9, giving 3.6, 2.7, 1.8, 0.9 and 0.
           enemy[i].transform.DOMove(new Vector3(-2.25f, 3.6f-i*0.9f,0)*Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(1 + TIME + i * 0.1f);
            
           // Mirrors the already scaled path in x only, so the second group traces the first one's
           // route flipped across x = 0.
           Vector3[] path3 = new Vector3[path2.Length];
           for (int n = 0; n < path2.Length; n++)
           {
               path3[n].x = -path2[n].x;
               path3[n].y = path2[n].y;
               path3[n].z = path2[n].z;
           }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 1f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // This settle tween lasts 1 s like the other side's, so the two columns arrive together.
            enemy2[i].transform.DOMove(new Vector3(2.25f, 3.6f - i * 0.9f,0)* Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(1 + TIME + i * 0.1f);
        }
    }
    void Nhom2(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( -0.9060799f, -5.233671f,90),
                               new Vector3( 0,-2.6f,90),
                               new Vector3( 1.051384f, 0.2884366f,90),
                               new Vector3( 2.576145f, 2.925861f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            enemy[i].transform.DOPath(path2, 1f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // Slot x = -0.45. With Nhom3's ±1.35 and Nhom1's ±2.25, the six columns sit 0.9 apart,
            // the same gap as the rows.
            enemy[i].transform.DOMove(new Vector3(-0.45f, 3.6f - i * 0.9f, 0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(1 + TIME + i * 0.1f); ;
            
            Vector3[] path3 = new Vector3[path2.Length];
            for (int n = 0; n < path2.Length; n++)
            {
                path3[n].x = -path2[n].x;
                path3[n].y = path2[n].y;
                path3[n].z = path2[n].z;
            }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 1f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            enemy2[i].transform.DOMove(new Vector3(0.45f, 3.6f - i * 0.9f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(1 + TIME + i * 0.1f); ;
        }
    }
    void Nhom3(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( 1.360409f, -6.387486f,90),
                               new Vector3( -2.390167f, 0.09923957f,90),
                               new Vector3( 2.519555f, 1.257715f,90),
                               new Vector3( 1.464326f, 3.980663f,90),
                               new Vector3( -0.7169191f, 4.463891f,90),

                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            // The path lasts 2 + TIME, which is longer than in the other groups, so the settle
            // move below is also delayed by 2 s plus TIME.
            enemy[i].transform.DOPath(path2, 2f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);


            enemy[i].transform.DOMove(new Vector3(-1.35f, 3.6f - i * 0.9f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2 + TIME + i * 0.1f); ;

            Vector3[] path3 = new Vector3[path2.Length];
            for (int n = 0; n < path2.Length; n++)
            {
                path3[n].x = -path2[n].x;
                path3[n].y = path2[n].y;
                path3[n].z = path2[n].z;
            }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 2f + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // Settles at x = +1.35, the column between the right-hand slots of Nhom2 and Nhom1.
            enemy2[i].transform.DOMove(new Vector3(1.35f, 3.6f - i * 0.9f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2 + TIME + i * 0.1f); ;
        }
    }
  
}
