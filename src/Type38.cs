/*
 * Flies forty enemies, the children of the first child of the object tagged group1, into an
 * eight-by-five grid. OnEnable reads TIME from the EnemyLevel1_2 component on the parent's second
 * child and splits the children into eight arrays of five with Tachnhom. It then starts thuchien,
 * which hands one pair of arrays per second to Nhom1 through Nhom4. Each pair flies a CatmullRom
 * path and its mirror in x, then tweens into slots scaled by
 * Done_GameController.Current.heSoTiLeManHinh. The settle delays count only the fixed path length
 * and the stagger, not TIME.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Type38 : LV1_W1_ALL
{
    float TIME;
    GameObject[] group=new GameObject[1];
    GameObject[] enemy= new GameObject[40];
    /// <summary>
    /// enemy0 to enemy7 hold five consecutive children each: enemy0 gets 0 to 4 and enemy7 gets 35
    /// to 39.
    /// </summary>
    GameObject[] enemy0 = new GameObject[5];
    GameObject[] enemy1 = new GameObject[5];
    GameObject[] enemy2 = new GameObject[5];
    GameObject[] enemy3 = new GameObject[5];
    GameObject[] enemy4 = new GameObject[5];
    GameObject[] enemy5 = new GameObject[5];
    GameObject[] enemy6 = new GameObject[5];
    GameObject[] enemy7 = new GameObject[5];
  // Use this for initialization
	void Awake ()
    {
        // Needs an active object tagged group1 with at least one child. Unity runs Awake before
        // OnEnable, so group[0] is ready for Tachnhom.
        group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}
    void OnEnable()
    {
        // TIME is read on every enable and lengthens each path tween, but not the wait before each
        // settle move.
        TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
        // Must come before StartCoroutine, which runs thuchien up to its first yield at once, so
        // Nhom1 reads the arrays in this same call.
        Tachnhom();
        StartCoroutine(thuchien());
        timerun = 0.6f;
        delay1 = 9;
        // Run gets the group only when isfindPlayer is false and isdanduoi is 0; the formation
        // tweens start either way.
        if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
        {
            Run(group);
        }
        
    }
    /// <summary>
    /// Pairs launch at 0, 1, 2 and 3 s. With TIME at 0, Nhom4's fifth enemy lands last, at 3 + 0.4
    /// + 3 + 1 = 7.4 s, while Nhom1's fifth lands at 0.8 + 4 + 1.5 = 6.3 s.
    /// </summary>
    IEnumerator thuchien()
    {
        Nhom1(enemy0, enemy1);
        yield return new WaitForSeconds(1);
        Nhom2(enemy2, enemy3);
        yield return new WaitForSeconds(1);
        Nhom3(enemy4, enemy5);
        yield return new WaitForSeconds(1);
        Nhom4(enemy6, enemy7);
    }
    void Tachnhom()
    {
        // i / 5 picks the array and i % 5 the slot: i = 37 gives 7 and 2, so child 37 goes to
        // enemy7[2]. group[0] needs forty children, or GetChild throws.
        for (int i = 0; i < 40; ++i)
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
            else if (i / 5 == 6)
            {
                enemy6[i % 5] = enemy[i];
            }
            else if (i / 5 == 7)
            {
                enemy7[i % 5] = enemy[i];
            }

        }
    }
    /// <summary>
    /// Takes the outermost columns. Its path has eight points and lasts 4 + TIME seconds, and
    /// enemies are staggered 0.2 s apart, twice the gap used by the other groups.
    /// </summary>
    void Nhom1(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( -4.769521f, 2.345667f,90),
                               new Vector3( -0.9115996f, 3.289356f,90),
                               new Vector3(0.9263465f,1.848949f,90),
                               new Vector3( -1.077087f, 0.5243537f,90),
                               new Vector3( 0, -0.9160343f,90),
                               new Vector3( 1.042106f, -1.925963f,90),
                               new Vector3( 0, -2.886221f,90),
                               new Vector3( -1.060531f, -1.810068f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            enemy[i].transform.DOPath(path2, 4 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.2f).SetEase(Ease.Linear);

            // Rows step down from 2.8 by 0.7: 2.8, 2.1, 1.4, 0.7 and 0. The delay of 4 + i * 0.2
            // lines up with the path end only when TIME is 0. For example, with i = 2 the path
            // runs from 0.4 to 4.4 s and the 1.5 s settle runs to 5.9 s.
            enemy[i].transform.DOMove(new Vector3(-2.45f, 2.8f-i*0.7f,0)*Done_GameController.Current.heSoTiLeManHinh, 1.5f, false).SetDelay(4+i*0.2f);
            
           // Mirrors the already scaled path in x, keeping y and z, so the second group flies the
           // same route flipped across x = 0.
           Vector3[] path3 = new Vector3[path2.Length];
           for (int n = 0; n < path2.Length; n++)
           {
               path3[n].x = -path2[n].x;
               path3[n].y = path2[n].y;
               path3[n].z = path2[n].z;
           }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 4 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.2f).SetEase(Ease.Linear);

            enemy2[i].transform.DOMove(new Vector3(2.45f, 2.8f - i * 0.7f, 0) * Done_GameController.Current.heSoTiLeManHinh, 1.5f, false).SetDelay(4 + i * 0.2f);

        }
    }
    void Nhom2(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( -5.028818f, -1.970352f,90),
                               new Vector3( 0.661455f, 0.9385075f,90),
                               new Vector3( -0.1736183f, 2.519841f,90),
                               new Vector3( -0.1572959f, 3.825674f,90),
                               new Vector3( 0.7404653f, 4.870343f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            enemy[i].transform.DOPath(path2, 2 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // This group's path starts on the left, at x = -5.03 before scaling, but it settles on
            // the right at +1.75, so the two mirrored groups cross over.
            enemy[i].transform.DOMove(new Vector3(1.75f, 2.8f - i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2 + i * 0.1f);
 
            Vector3[] path3 = new Vector3[path2.Length];
            for (int n = 0; n < path2.Length; n++)
            {
                path3[n].x = -path2[n].x;
                path3[n].y = path2[n].y;
                path3[n].z = path2[n].z;
            }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 2 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            enemy2[i].transform.DOMove(new Vector3(-1.75f, 2.8f - i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2 + i * 0.1f);

        }
    }
    /// <summary>
    /// Same pattern for the ±1.05 columns, but here the group from the left settles on the left.
    /// </summary>
    void Nhom3(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( -4.359489f, 0.8049126f,90),
                               new Vector3( 1.298133f, -1.575556f,90),
                               new Vector3( -1.316375f, 3.091219f,90),
                               new Vector3( 1.328287f, 4.380727f,90),
                               new Vector3( 2.405625f, 1.964477f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            enemy[i].transform.DOPath(path2, 2 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);


            enemy[i].transform.DOMove(new Vector3(-1.05f, 2.8f - i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2 + i * 0.1f); ;

            Vector3[] path3 = new Vector3[path2.Length];
            for (int n = 0; n < path2.Length; n++)
            {
                path3[n].x = -path2[n].x;
                path3[n].y = path2[n].y;
                path3[n].z = path2[n].z;
            }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 2 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            enemy2[i].transform.DOMove(new Vector3(1.05f, 2.8f - i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(2+ i * 0.1f); ;
        }
    }
    /// <summary>
    /// Takes the innermost columns at ±0.35. The path begins at the same point as Nhom3's, lasts 3
    /// + TIME seconds, and the settle waits 3 s plus the stagger.
    /// </summary>
    void Nhom4(GameObject[] enemy, GameObject[] enemy2)
    {
        for (int i = 0; i < 5; ++i)
        {
            Vector3[] path2 ={
                               new Vector3( -4.359489f, 0.8049126f,90),
                               new Vector3( 0.6777803f, 2.701617f,90),
                               new Vector3( -1.561251f, 4.331925f,90),
                               new Vector3( -1.0062f, 0.5606567f,90),
                               new Vector3( 1.017993f, -1.284215f,90),
                              };
            for (int n = 0; n < path2.Length; n++)
            {
                path2[n] *= Done_GameController.Current.heSoTiLeManHinh;
            }
            enemy[i].transform.position = path2[0];
            enemy[i].transform.DOPath(path2, 3 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // Rows climb with i instead of falling: enemy6[0] settles at y = 0 and enemy6[4] at
            // 2.8, the reverse of the other groups. The columns ±0.35, ±1.05, ±1.75 and ±2.45 are
            // 0.7 apart, like the rows.
            enemy[i].transform.DOMove(new Vector3(0.35f,  i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(3 + i * 0.1f);
            
            Vector3[] path3 = new Vector3[path2.Length];
            for (int n = 0; n < path2.Length; n++)
            {
                path3[n].x = -path2[n].x;
                path3[n].y = path2[n].y;
                path3[n].z = path2[n].z;
            }
            enemy2[i].transform.position = path3[0];
            enemy2[i].transform.DOPath(path3, 3 + TIME, PathType.CatmullRom, PathMode.Full3D, 10, Color.blue).SetDelay(i * 0.1f).SetEase(Ease.Linear);

            // The mirrored group takes x = -0.35, crossing to the side opposite its start, as in
            // Nhom2.
            enemy2[i].transform.DOMove(new Vector3(-0.35f, i * 0.7f,0) * Done_GameController.Current.heSoTiLeManHinh, 1, false).SetDelay(3 + i * 0.1f);

        }
    }
}
