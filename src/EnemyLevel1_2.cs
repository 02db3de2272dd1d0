/*
 * Spawns and configures one enemy wave from pooled prefabs, then hands over to the next wave once
 * this one is cleared. Awake adds up the per-group counts in k and caches the children of the
 * object tagged group1 as spawn groups. OnEnable builds a cumulative drop table, spawns k[b]
 * enemies into each group and sets their health, score, drops and one of three firing modes, then
 * may restyle chosen enemies' Spine skeletons in a coroutine. ChangedParent turns off the active
 * sibling wave under the grandparent and either enables the next one or shows victory.
 */
using System;
using UnityEngine;
using System.Collections;
using DG.Tweening;
using Spine.Unity;
using Spine;

/// <summary>
/// Serializable entry that picks spawned enemies to get another Spine asset, animation and skin:
/// x[j] is a child index inside spawn group y[j], so x and y must have the same length.
/// </summary>
[System.Serializable]
public class Point_Instantiate  {
    [SpineAnimation]
    public string animationName;
    [SpineSkin]
    public string mySkinName;
    public SkeletonDataAsset type_enemy;
    public int[]x;
    public int[]y;
};
public class EnemyLevel1_2 : MonoBehaviour {
    public AudioSource warning;
    public int health;
    public int score;
    /// <summary>
    /// Sets the boss fire interval in Instaler_Enemy: 0 gives 2.5 s, 1 gives 1.8 s, 2 and 4 give 1
    /// s, and any other value leaves the prefab's own interval alone.
    /// </summary>
    public int dokhoBoss;
    
    [Header(" dan nhieu tia")]
    public int bulletnum;
    public float bulletSpeed;
    public int wayNum;

    [Header(" dan duoi lien tuc")]
    public int _BulletNum;
    public float _BulletSpeed;     // 弾速
    public float _AccelerationSpeed;
    public float _AutoReleaseTime;
    public float _BetweenDelay;

    [Header("TIME")]
    public float TIME;
    

    [Header(" Lua chon khi su dung den enemy thong minh")]
    public bool isfindPlayer;
    public int typeOfFindPlayer;
    public float timespace;
    public float waitForFly;
    public float timeBegin;
    public float xacSuatRaQua;
    
    [Header(" Dieu khien tha bom cho enemy binh thuong")]
    public bool israndom;
    public float min;
    public float max;
    public bool isall;
    public float delay;
    public float firerate;
    public float speed;

    [Header(" cai dat tinh nag bo xung")]
    public bool isPingPong;
    /// <summary>
    /// isnhim and soluongGai go to CaidatBantoa, and HealthOfEgg is passed with health to
    /// Translate_heart.
    /// </summary>
    public bool isnhim;
    public int HealthOfEgg;
    /// <summary>
    /// Moves firing modes 1 and 2 and player seeking onto Done_DestroyByContact in place of
    /// enemyshoot and FindAndFly2, and skips the skin coroutine.
    /// </summary>
    public bool istrung;
    public float giancach = 2.0f;
    public int soluongGai;
   
    public int kieuquydao;
    /// <summary>
    /// Firing mode: 0 calls Setup, 1 calls Duoi, 2 calls nhieutia; any other value sets up no
    /// firing.
    /// </summary>
    public int isdanduoi;
    public int kieugacon;
    public bool isRandomGatrung;
    
    [Header(" Dieu khien xac suat ra qua")]
    public float[] xaxsuat_raqua = new float[9];

    [SerializeField]
    float[] xacxuat_congdon = new float[11];
    /// <summary>
    /// Enemy count per spawn group, and its length is the number of groups. Each k[b] must stay
    /// below 50 and k.Length below 10 to fit set_present.
    /// </summary>
    public int[] k;
    private enemyshoot[,] my_enemy_shoot = new enemyshoot[100,50];
    
    /// <summary>
    /// The final local scale is this value times ScaleAllEnemy, the same on all three axes.
    /// </summary>
    public float scale = 0.4f;
    public GameObject[] listgroup1;
    private Done_DestroyByContact[,] set_present = new Done_DestroyByContact[50, 10];
    public GameObject enemy;
    public int tongSo;
    private GameObject group1;
    private GameObject[,] hazards = new GameObject[50,10];
    public GameObject[,] enemy1;
    public Point_Instantiate[] instan;
    public float Bmacdinh, Pmacdinh;

    /// <summary>
    /// Copies the given weights over the start of xaxsuat_raqua, so qua may be no longer than that
    /// array, and entries past qua keep their old values. Indices 8 and 7 are read after the copy.
    /// The new weights only take effect if this runs before the wave is enabled, because Setup
    /// reads them there.
    /// </summary>
    public void Xacsuatraqua(float[] qua)
    {
        for(int i = 0; i < qua.Length; i++)
        {
            xaxsuat_raqua[i] = qua[i];
        }
        Bmacdinh = xaxsuat_raqua[8];
        Pmacdinh = xaxsuat_raqua[7];
        
    }
    void Awake()
    {
        // tongSo is only ever added to here, so it is the wave's enemy total that OnEnable
        // reports.
        for (int i = 0; i < k.Length; i++)
        {
            tongSo = tongSo + k[i];
        }
        group1 = GameObject.FindGameObjectWithTag("group1");
        // Group b is the b-th child of the group1-tagged object, so listgroup1 must already hold
        // at least k.Length slots and that object must have that many children.
        for(int i = 0; i < k.Length; i++)
        {
            listgroup1[i] = group1.transform.GetChild(i).gameObject;
         
        }
      
    }
    private int sothutu;
    private int stt;
    int xx, yy;
    public int SoLuongType30;
    /// <summary>
    /// Closes the current wave: the waves are the grandparent's children. Example with four waves
    /// and index 1 active: wave 1 and its children are turned off and wave 2 is turned on. With
    /// index 3 active, or whenever isplaywithBoss is set, victory is shown instead.
    /// </summary>
    public void ChangedParent()
    {
        int l = transform.parent.parent.childCount;
        // Keeps the last active index found; if no wave is active, sothutu keeps its earlier
        // value.
        for (int i = 0; i < l; i++)
        {

            if (transform.parent.parent.GetChild(i).gameObject.activeSelf)
            {

                sothutu = i;
            }
        }
        int h = transform.parent.parent.GetChild(sothutu).childCount;
        // Each child is turned off on its own, so those children stay inactive if that wave is
        // turned on again later.
        for (int i=0;i<h;i++)
        {
            transform.parent.parent.GetChild(sothutu).GetChild(i).gameObject.SetActive(false);
        }
        transform.parent.parent.GetChild(sothutu).gameObject.SetActive(false);
        if (!Done_GameController.Current.isplaywithBoss)
        {
            if (sothutu < l - 1)
            {
                // Counter key Q3 is raised only when the selected stage equals the saved
                // level_name.
                if (Done_GameController.Current.mandangchon == (PlayerPrefs.GetInt("level_name")))
                {
                    PlayerPrefs.SetInt("Q" + 3, PlayerPrefs.GetInt("Q" + 3) + 1);
                }
                transform.parent.parent.GetChild(sothutu + 1).gameObject.SetActive(true);
            }
            else
            {
                stt = 0;
                Done_GameController.Current.hienthiVictory();
            }
        }
        else
        {
            stt = 0;
            Done_GameController.Current.hienthiVictory();
        }
        Invoke("TrungGianRewind", 0.1f);
        }
    void TrungGianRewind()
    {
        // Rewinds every DOTween tween, including ones owned by other objects; the true argument
        // rewinds their delays as well.
        DOTween.RewindAll(true);
    }
    void OnEnable()
    {
        if(warning!=null)
        {
            warning.Play();
        }
        // Setup must run before Instaler_Enemy, because the spawned enemies receive the drop table
        // that Setup builds.
        Setup();
        Instaler_Enemy();
        // The skin pass is skipped in istrung mode, and also after OnDisable has cleared instan
        // unless it was assigned again.
        if (!istrung&&instan!=null)
        {
            StartCoroutine(translate_color());
        }
        Done_GameController.Current.soJalnolioWave++;
        Done_GameController.Current.soLuongEnemy = tongSo;
    }
     /// <summary>
     /// Multiplies weights 3 to 6 in place by the stored damua flag for that index. A missing key
     /// reads as 0 and removes that drop, and because the change is in place, a zeroed weight stays
     /// zero on later enables unless Xacsuatraqua reloads it.
     /// </summary>
     void IfBuyPlane()
    {
        for(int i = 3; i < 7; i++)
        {
            xaxsuat_raqua[i] = xaxsuat_raqua[i] * PlayerPrefs.GetInt("damua" + i);
        }
    }

    private void Setup()
    {
        IfBuyPlane();
        xacxuat_congdon[0] = 0;
        for (int i = 0; i < 9; i++)
        {
            xacxuat_congdon[i + 1] = xaxsuat_raqua[i] + xacxuat_congdon[i];
        }
        // Entry 10 is summed again separately, so it equals entry 9.
        xacxuat_congdon[10] = 0;
        for (int i = 0; i < 9; i++)
        {
            xacxuat_congdon[10] = xacxuat_congdon[10] + xaxsuat_raqua[i];
        }
        if (Done_GameController.Current.istest)
        {
            Done_GameController.Current.UpdateRound();
        }
    }
   
    private void Instaler_Enemy()
    {
        for (int b = 0; b < k.Length; b++)
        {
            

            enemy1 = new GameObject[k[b], listgroup1.Length];
            for (int i = 0; i < k[b]; i++)
            {
                // Enemies come from ObjectPool at the group's position and are parented to the
                // group so they move with it.
                enemy1[i, b] = ObjectPool.Spawn(this.enemy, listgroup1[b].transform.position, Quaternion.identity);
                enemy1[i, b].transform.SetParent(listgroup1[b].transform);
                enemy1[i, b].transform.localScale = scale * Vector3.one* Done_GameController.Current.ScaleAllEnemy;
                
                if (enemy1[i, b].GetComponent<Infomation_of_boss>() != null)
                {
                    if(dokhoBoss==0)
                    {
                        enemy1[i, b].GetComponent<Infomation_of_boss>().delay_each_turn_fire = 2.5f;
                    }
                    else
                    if (dokhoBoss == 1)
                    {
                        enemy1[i, b].GetComponent<Infomation_of_boss>().delay_each_turn_fire = 1.8f;
                    }
                    else
                    if (dokhoBoss == 2)
                    {
                        enemy1[i, b].GetComponent<Infomation_of_boss>().delay_each_turn_fire = 1f;
                    }
                    else
                   if (dokhoBoss == 4)
                    {
                        enemy1[i, b].GetComponent<Infomation_of_boss>().delay_each_turn_fire =1f;
                    }
                }
                    // Every spawned prefab must carry Done_DestroyByContact. A missing enemyshoot
                    // only skips the firing setup.
                    set_present[i, b] = enemy1[i, b].GetComponent<Done_DestroyByContact>();
                    set_present[i, b].Translate_heart(health, HealthOfEgg);
                    set_present[i, b].SetScore(score);
                    set_present[i, b].Translate_Present(xacxuat_congdon, xacSuatRaQua);
                    set_present[i, b].xacSuatRaQua = xacSuatRaQua;
                    set_present[i, b].CaidatBantoa(isnhim, soluongGai);
                   
                        my_enemy_shoot[i, b] = enemy1[i, b].GetComponent<enemyshoot>();
                   
                    
                    if (!istrung)
                    {
                        if (my_enemy_shoot[i, b]!=null)
                        {
                            switch (isdanduoi)
                            {
                                case 0:
                                    my_enemy_shoot[i, b].Setup(israndom, isall, min, max, delay, firerate, speed, isdanduoi);
                                    break;
                                case 1:
                                    if (!Done_GameController.Current.istest)
                                    {
                                        // Outside test mode the stream uses fixed values in Duoi's
                                        // parameter order (20 bullets, speed 2, acceleration 0.1,
                                        // release 4, delay 0.5); the underscore fields apply only
                                        // in test mode.
                                        my_enemy_shoot[i, b].Duoi(20, 2f, 0.1f, 4f, 0.5f);
                                    }
                                    else
                                    {
                                        my_enemy_shoot[i, b].Duoi(_BulletNum, _BulletSpeed, _AccelerationSpeed, _AutoReleaseTime, _BetweenDelay);
                                    }
                                    break;
                                case 2:
                                    my_enemy_shoot[i, b].nhieutia(bulletnum, bulletSpeed, wayNum, giancach);
                                    break;
                            }

                        }
                        if (isfindPlayer)
                        {
                            // With isfindPlayer set, every enemy outside istrung mode must carry
                            // FindAndFly2.
                            enemy1[i, b].GetComponent<FindAndFly2>().enabled = true;
                            enemy1[i, b].GetComponent<FindAndFly2>().SetUp(typeOfFindPlayer, timespace, waitForFly, timeBegin);

                        }
                    }
                    else if(istrung)
                    {
                        // CaiTrung and setAnh prepare the enemy first. Firing is then set on
                        // Done_DestroyByContact, and mode 0 is set on both components.
                        set_present[i, b].CaiTrung(false, isdanduoi);
                        set_present[i, b].setAnh();
                        if (my_enemy_shoot[i, b] != null)
                        {
                            switch (isdanduoi)
                            {
                                case 0:
                                    my_enemy_shoot[i, b].Setup(israndom, isall, min, max, delay, firerate, speed, isdanduoi);
                                    set_present[i, b].Setup(israndom, isall, min, max, delay, firerate, speed, isdanduoi);
                                    break;
                                case 1:
                                    if (!Done_GameController.Current.istest)
                                    {
                                        set_present[i, b].Duoi(20, 2f, 0.1f, 4f, 0.5f);
                                    }
                                    else
                                    {
                                        set_present[i, b].Duoi(_BulletNum, _BulletSpeed, _AccelerationSpeed, _AutoReleaseTime, _BetweenDelay);
                                    }
                                    break;
                                case 2:
                                    set_present[i, b].nhieutia(bulletnum, bulletSpeed, wayNum, giancach);
                                    break;
                            }
                        }
                        if (isfindPlayer)
                        {
                            set_present[i, b].isGaduoi = true;
                            set_present[i, b].SetUp(typeOfFindPlayer, timespace, waitForFly, timeBegin);
                        }
                        
                    }

                }

            
        }
    }
    void OnDisable()
    {
        
        // Both are cleared, so the caller must assign them again before the next enable.
        instan = null;
        SoLuongType30 = 0;
    }
   
   
    IEnumerator translate_color()
    {
        // A non-zero SoLuongType30 replaces instan[0] with the first n children of group 0. For
        // example, 3 gives x = {0, 1, 2} and y = {0, 0, 0}.
        if(SoLuongType30!=0)
        {
            int[] numberx = new int[SoLuongType30];
            int[] numbery = new int[SoLuongType30];
            for (int i = 0; i < SoLuongType30; i++)
            {
                numberx[i] = i;
                numbery[i] = 0;
            }
            instan[0].x = numberx;
            instan[0].y = numbery;
        }
        for (int i=0;i<instan.Length;i++)
        {
            for (int j = 0; j < instan[i].x.Length; j++)
            {
                xx = instan[i].x[j];
                yy = instan[i].y[j];
                // The skeleton sits on the first child of enemy xx in group yy, so indexes past
                // the spawned count throw.
                var MySkeleton = listgroup1[yy].transform.GetChild(xx).GetChild(0).GetComponent<SkeletonAnimation>();
                MySkeleton.Initialize(false);
                MySkeleton.skeletonDataAsset = instan[i].type_enemy;
                MySkeleton.AnimationName = instan[i].animationName;
                MySkeleton.loop = true;
                // A random wait of up to 0.01 s between enemies spreads the rebuilds over frames.
                yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 0.01f));
                // The skeleton is rebuilt and given its skin only after the new asset and
                // animation are set, and only if the object is still active after the wait.
                if(MySkeleton.gameObject.activeSelf)
                {
                    MySkeleton.Initialize(true);
                    MySkeleton.skeleton.SetSkin(instan[i].mySkinName);
                    
                }
               
            }
           
        }
    }
}
