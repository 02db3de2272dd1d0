/*
 * Gives an enemy, egg or enemy bullet its health and decides what happens when that health runs
 * out. Other code seeds it through Translate_heart, Translate_Present and the Setup-style methods.
 * Bullet contacts then lower m, either at once through Vacham or per frame in Update while a
 * lightning bullet stays inside. No acts once m is at or below zero: it may drop a present and
 * drumsticks, spawns an explosion and returns the object to its pool. Eggs instead play a "dies"
 * animation whose event starts Nogacon, which spawns and configures a chick from the stored
 * settings before the egg is recycled.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using Spine;
using DG.Tweening;

public class Done_DestroyByContact : MonoBehaviour
{

    /// <summary>
    /// Static, so it is shared by every instance: once one contact kills the player, no instance
    /// kills it again until the flag is cleared.
    /// </summary>
    public static bool isDie = false;
    public bool ISENEMY = true;
    public bool isEnemy = true;
    [SerializeField]
    private bool isnhim;
    /// <summary>
    /// Marks an egg: when set, No plays the dies animation and spawns a chick instead of recycling
    /// at once and adding score.
    /// </summary>
    private bool isTrung;
    public bool isUnibulet;
    public bool isPaticalOnEnemy;
    /// <summary>
    /// Chooses which enemyshoot setup Nogacon gives the chick: 0 calls Setup, 1 calls Duoi, 2 calls
    /// nhieutia, and any other value leaves the chick's shooter unconfigured.
    /// </summary>
    private int kieugacon;
    public bool isGaduoi;
    public bool t = true;
    public GameObject phatno;
    public GameObject gietplayer;
    private GameObject chuadan;
    private GameObject khohieuung;
    public int scoreValue;

    /// <summary>
    /// Current health; Vacham and Update lower it, and No acts only once it is at or below zero.
    /// </summary>
    public float m;
    private Done_GameController gameController;

    private LightningDame dame2;
    private damecuadan dame1;

    [Header("quan trọng")]
    public string detrong;
    public GameObject[] type; // các loại item
    [SerializeField]
    private float[] phantram_cong = new float[11];
    private float xacsuat__;
    private bool hieuung = true;
    /// <summary>
    /// Index into type for the rolled present; only 0 to 8 spawn something, so the starting 10 and
    /// the 9 from a failed roll both mean no drop.
    /// </summary>
    private int type_of_present = 10;
    public bool isDestroy;
    public GameObject gaduoi;


    [Header("Máu nguyên bản của con trứng trong trạng thái bình thường")]
    public float MauNguyenBan;

    [Header("Máu của con trứng khi đang tung")]
    public float HealthOfEgg;
    [Header("Xác suất ra quà.")]
    public float xacSuatRaQua; //float dùng làm xác suất ra quà

    /// <summary>
    /// Stored by Duoi and passed unchanged to the chick's enemyshoot.Duoi in Nogacon.
    /// </summary>
    [Header("thuộc tính đạn của trứng khi tung")]
    private int _BulletNum;
    private float _BulletSpeed;
    private float _AccelerationSpeed;
    private float _AutoReleaseTime;
    private float _BetweenDelay;

    private int soluonggai;



    private bool isbulet5;
    private float dame;
    /// <summary>
    /// True while a lightning bullet is inside the trigger; Update drains m by dame per second
    /// until OnTriggerExit2D clears it.
    /// </summary>
    private bool isvacham;
    SkeletonAnimation mySkeleton;

    /// <summary>
    /// Set while the idle2 reaction plays so Vacham doesn't restart it; HandleEvent and OnEnable
    /// clear it.
    /// </summary>
    private bool isDangVacham;

    private int loai_ga;
    public GameObject VitQuay;
    private int tienGioiHan;

    SkeletonAnimation mySkeleton2;

    [SpineAnimation("", "", true)]
    public string[] idle;

    [SerializeField]
    public SkeletonDataAsset[] type_enemy;

    /// <summary>
    /// Stored by Setup, SetUp and nhieutia and handed to the chick in Nogacon; the egg itself
    /// doesn't read them.
    /// </summary>
    private bool israndom;
    private bool isall;
    private float min;
    private float max;
    private float delay;
    private float firerate;
    private float speed;
    private int isdanduoi;
    private int typeMove;
    private float times;
    private float waitForFly;
    private float timebegin;

    private int bulletnum;
    private float bulletSpeed;
    private int wayNum;
    private float giancach;
    private GameObject quang;

    private GameObject gacon;

    [SpineSkin("", "", true)]
    
    public string[] Skin;


    /// <summary>
    /// Looks up the shared containers and controller by tag once. Spawned drops are parented to the
    /// bullet container and explosions to the effect store, so all three must exist in the scene
    /// before this runs.
    /// </summary>
    private void Awake()
    {
        chuadan = GameObject.FindGameObjectWithTag("chuadandich");

        gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<Done_GameController>();
        khohieuung = GameObject.FindGameObjectWithTag("EffectWareHouse");
    }

    /// <summary>
    /// Sets both the current and the original health to a, and HealthOfEgg to b; Nogacon passes 0
    /// as b for the chick.
    /// </summary>
    public void Translate_heart(float a, float b)
    {
        MauNguyenBan = m = a; //m là thanh máu,a là máu ban đầu của con trứng
        HealthOfEgg = b;
    }

    public void SetScore(int sco)
    {
        scoreValue = sco;
    }

    /// <summary>
    /// Takes the drop table and chance and rolls at once, so the present is fixed when the enemy is
    /// set up rather than when it dies.
    /// </summary>
    public void Translate_Present(float[] xacxuat, float xacSuatRaQua)
    {
        this.xacSuatRaQua = xacSuatRaQua;
        phantram_cong = xacxuat;
        TinhXacSuat();
    }
    /// <summary>
    /// Two-stage roll: rd first decides whether anything drops, with xacSuatRaQua as a percent. A
    /// second draw up to phantram_cong[10] is then matched against the cumulative thresholds. With
    /// thresholds 0,10,20,...,100 and a draw of 25, 25 is at least [2]=20 and below [3]=30, so type
    /// 2 is chosen.
    /// </summary>
    public void TinhXacSuat()
    {
        float rd = Random.Range(0f, 100f);
        if (rd < xacSuatRaQua) // số tương ứng với tần suất ra vật phẩm
        {
            xacsuat__ = Random.Range(0, phantram_cong[10]);
            if (xacsuat__ < phantram_cong[1])
            {
                type_of_present = 0; // type of gameobject ở trong hộp
            }
            else if (xacsuat__ >= phantram_cong[1] && xacsuat__ < phantram_cong[2])
            {
                type_of_present = 1;
            }
            else if (xacsuat__ >= phantram_cong[2] && xacsuat__ < phantram_cong[3])
            {
                type_of_present = 2;
            }
            else if (xacsuat__ >= phantram_cong[3] && xacsuat__ < phantram_cong[4])
            {
                type_of_present = 3;
            }
            else if (xacsuat__ >= phantram_cong[4] && xacsuat__ < phantram_cong[5])
            {
                type_of_present = 4;
            }
            else if (xacsuat__ >= phantram_cong[5] && xacsuat__ < phantram_cong[6])
            {
                type_of_present = 5;
            }
            else if (xacsuat__ >= phantram_cong[6] && xacsuat__ < phantram_cong[7])
            {
                type_of_present = 6;
            }
            else if (xacsuat__ >= phantram_cong[7] && xacsuat__ < phantram_cong[8])
            {
                type_of_present = 7;
            }
            else if (xacsuat__ >= phantram_cong[8] && xacsuat__ < phantram_cong[9])
            {
                type_of_present = 8;
            }
            else if (xacsuat__ >= phantram_cong[9])
            {
                type_of_present = 9;
            }
        }
        else
        {
            type_of_present = 9; // không ra
        }

    }

    /// <summary>
    /// Runs each time the object is enabled, so a pooled object clears its contact flags and gets
    /// back the collider that an egg turns off in No.
    /// </summary>
    void OnEnable()
    {
        isDangVacham = false;

        isDestroy = false;
        GetComponent<Collider2D>().enabled = true;
    }

    /// <summary>
    /// loaiTrung becomes kieugacon, which picks the chick's shooting setup in Nogacon.
    /// </summary>
    public void CaiTrung(bool isRandomTrung, int loaiTrung)
    {
        isTrung = true;
        kieugacon = loaiTrung;
    }
    public void CaiTrung()
    {
        isTrung = true;
    }

    /// <summary>
    /// Also forces kieugacon to 1, so the chick gets these values through enemyshoot.Duoi.
    /// </summary>
    public void Duoi(int _BulletNum, float _BulletSpeed, float _AccelerationSpeed, float _AutoReleaseTime, float _BetweenDelay)
    {
        kieugacon = 1;
        this._BulletNum = _BulletNum;
        this._BulletSpeed = _BulletSpeed;
        this._AccelerationSpeed = _AccelerationSpeed;
        this._AutoReleaseTime = _AutoReleaseTime;
        this._BetweenDelay = _BetweenDelay;
    }

    /// <summary>
    /// Points the first child's skeleton at the first enemy asset and idle animation;
    /// Initialize(true) rebuilds it so the change shows.
    /// </summary>
    public void setAnh()
    {
        transform.GetChild(0).GetComponent<SkeletonAnimation>().skeletonDataAsset = type_enemy[0];
        transform.GetChild(0).GetComponent<SkeletonAnimation>().AnimationName = idle[0];
        transform.GetChild(0).GetComponent<SkeletonAnimation>().Initialize(true);
    }

    /// <summary>
    /// Enemies marked isPaticalOnEnemy and non-enemies are left untouched. The skeleton object's
    /// fourth child holds three shooters. Turning it on and setting their counts arms the burst
    /// that No later fires from one of them, picked at random.
    /// </summary>
    public void CaidatBantoa(bool isnhim1, int soluonggai)
    {
        if (!isPaticalOnEnemy && isEnemy)
        {
            isnhim = isnhim1;
            this.soluonggai = soluonggai;
            if (isnhim)
            {
                transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
                // The shots are spread evenly around a circle at 360 / soluonggai degrees each. With
                // 8 spikes that gives 45 degrees, with 7 about 51.4. soluonggai must not be zero
                // here or the spread is infinite.
                transform.GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<UbhNwayShot>()._BulletNum = transform.GetChild(0).GetChild(3).GetChild(1).GetChild(0).GetComponent<UbhNwayShot>()._BulletNum = transform.GetChild(0).GetChild(3).GetChild(2).GetChild(0).GetComponent<UbhNwayShot>()._BulletNum = soluonggai;
                transform.GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<UbhNwayShot>()._BetweenAngle = transform.GetChild(0).GetChild(3).GetChild(1).GetChild(0).GetComponent<UbhNwayShot>()._BetweenAngle = transform.GetChild(0).GetChild(3).GetChild(2).GetChild(0).GetComponent<UbhNwayShot>()._BetweenAngle = 360f / soluonggai;
            }
            else
            {
                transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
            }
        }

    }

    /// <summary>
    /// When a lightning bullet leaves, the per-frame damage stops and the grandchild that
    /// OnTriggerEnter2D showed is hidden; objects tagged dandich skip this.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (tag != "dandich")
        {
            if (collision.tag == "dan" && transform.GetChild(0).GetChild(0).gameObject != null)
            {
                transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                isvacham = false;
            }
        }
    }

    /// <summary>
    /// Drains health per second while a lightning bullet touches: with lightdame 30 and m 60, the
    /// enemy lasts about two seconds before No fires.
    /// </summary>
    void Update()
    {
        if (isvacham == true)
        {
            m -= Time.deltaTime * dame;
            if (m <= 0)
            {
                No();
            }

        }
    }

    /// <summary>
    /// Objects tagged dandich skip the damage part. A lightning bullet starts continuous damage
    /// only while the player is active, and only if the grandchild is active after being switched
    /// on.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (tag != "dandich")
        {
            if (collision.tag == "dan" && Done_GameController.Current.player.activeSelf)
            {
                dame2 = collision.gameObject.GetComponent<LightningDame>();
                dame = dame2.lightdame;

                if (transform.GetChild(0).GetChild(0).gameObject != null)
                {
                    transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                    if (transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                    {
                        isvacham = true;
                    }
                }

            }
            // A player bullet hands its damage to Vacham and goes back to the pool.
            dame1 = collision.gameObject.GetComponent<damecuadan>();
            if (dame1 != null && !dame1.isDestroy) { Vacham(dame1.damemage); dame1._Destroy(); }
        }


        // Contacts with these tags stop here, so none of them reach the Player, Destroy or battu
        // checks below.
        if (collision.tag == "Enemy" || collision.tag == "congmang" || collision.tag == "congdan" || collision.tag == "pow" || collision.tag == "dandich" || collision.tag == "type0" || collision.tag == "type1" || collision.tag == "type2" || collision.tag == "type3" || collision.tag == "type4" || collision.tag == "type5" || collision.tag == "type6")
            return;

        if ((collision.tag == "Player") && (isDie == false))
        {
            // The player is killed only while enemies remain; isDie is set first, so other
            // instances touching the player afterwards do nothing.
            if (gameController.soLuongEnemy != 0)
            {
                isDie = true;
                // The death effect goes under the bullet container and is destroyed after two
                // seconds.
                GameObject go = Instantiate(gietplayer, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
                go.transform.SetParent(chuadan.transform);
                Destroy(go, 2f);
                gameController.player_die.Play();
                gameController.hoisinh();
            }
        }

        if ((collision.tag == "Destroy"))
        {
            Huy();
        }
        // A dandich object touching battu calls No, which acts only if this object's health is
        // already at or below zero.
        if (tag == "dandich" && (collision.tag == "battu"))
        {
            No();
        }
    }

    /// <summary>
    /// Listens for Spine animation events; the idle event puts the skeleton back to looping idle
    /// and lets Vacham react to the next hit.
    /// </summary>
    private void HandleEvent(TrackEntry entry, Spine.Event e)
    {

        if (e.Data.Name.Equals("idle"))
        {
            mySkeleton.loop = true;
            mySkeleton.AnimationName = "idle";
            isDangVacham = false;
        }
    }

    /// <summary>
    /// Applies an instant hit. It plays idle2 once per reaction and subtracts dame from m only
    /// while the player is active. It then calls No, which does nothing unless m is now at or below
    /// zero.
    /// </summary>
    public void Vacham(float dame)
    {
        mySkeleton = transform.GetChild(0).GetComponent<SkeletonAnimation>();
        if (mySkeleton != null && !isDangVacham)
        {
            // Any exception while switching the animation is logged, and the damage below is still
            // applied.
            try
            {
                mySkeleton.AnimationName = "idle2";
                // The handler is taken off before it is added, so it stays subscribed once on
                // pooled objects. isDangVacham keeps this to once per animation cycle.
                mySkeleton.AnimationState.Event -= HandleEvent;
                mySkeleton.AnimationState.Event += HandleEvent;
                isDangVacham = true;
            }
            catch (System.Exception)
            {
                Debug.Log("null");
            }
        }
        if (gameController.player.activeSelf)
        {
            m -= dame;
        }
        if (gameController.loaibaybay == 3)
        {
            gameController.nomanh.Play();
        }
        if (GetComponent<FindAndFly2>() != null)
            this.GetComponent<FindAndFly2>().t = true;
        No();
    }

    /// <summary>
    /// Rolls 0 to 39: 0-4 gives type 0 (5 in 40), 5-7 gives type 1 (3 in 40), 8-9 gives type 2 (2
    /// in 40), and the other 30 values drop nothing.
    /// </summary>
    void ThaDuiGa()
    {
        if (VitQuay != null)
        {
            int rd = Random.Range(0, 40);
            if (rd < 5)
            {
                loai_ga = 0;
            }
            else if (rd >= 5 && rd < 8)
            {
                loai_ga = 1;
            }
            else if (rd >= 8 && rd < 10)
            {
                loai_ga = 2;
            }
            else
            {
                loai_ga = 1000;
            }

            if (loai_ga != 1000)
            {
                GameObject duiGa = ObjectPool.Spawn(VitQuay, transform.position);
                AddForce addForce = duiGa.GetComponent<AddForce>();
                addForce.SetAnh(loai_ga);
                duiGa.transform.SetParent(chuadan.transform);
            }

        }
    }

    /// <summary>
    /// Drops ten type 2 pickups at once; No uses this for isPaticalOnEnemy objects outside endless
    /// mode.
    /// </summary>
    void ThaNhieuDuiGa()
    {
        for (int i = 0; i < 10; i++)
        {
            GameObject duiGa = ObjectPool.Spawn(VitQuay, transform.position);
            AddForce addForce = duiGa.GetComponent<AddForce>();
            addForce.SetAnh(2);
            duiGa.transform.SetParent(chuadan.transform);
        }
    }

    /// <summary>
    /// Guarded by m &lt;= 0 and a set explosion prefab, so calls from Vacham or triggers while
    /// health remains do nothing.
    /// </summary>
    void No()
    {
        if ((m <= 0) && (phatno != null))
        {
            StopAllCoroutines();
            // The rolled present spawns only when the controller isn't already handling one, and
            // not when its type equals loaibaybay. It drifts down at 0.7 and is scaled by the
            // screen factor.
            if (!gameController.isDangRaQua)
            {
                if (type_of_present >= 0 && type_of_present <= 8)
                {
                    if (type_of_present != gameController.loaibaybay)
                    {
                        GameObject go = ObjectPool.Spawn(type[type_of_present], transform.position);
                        go.transform.SetParent(chuadan.transform);
                        go.GetComponent<MoveInLine>().ControlSpeed(0f, -0.7f);

                        go.transform.localScale = 0.15f * Vector3.one * gameController.heSoTiLeManHinh;
                        gameController.ThucHienDemGiay();
                    }
                }
            }
            if (!gameController.isEndLess)
            {
                // Sets the coin cap for drumstick drops. For mandangchon 5 matching the saved
                // level_name: (1000 + 5*200) * 0.1 = 200; otherwise (150 + 5*150) * 0.1 = 90.
                // Drops stop once BonusCoin reaches the cap.
                if (gameController.mandangchon == PlayerPrefs.GetInt("level_name"))
                {
                    tienGioiHan = (int)((1000 + gameController.mandangchon * 200) * 0.1f);
                }
                else
                {
                    tienGioiHan = (int)((150 + gameController.mandangchon * 150) * 0.1f);
                }


                if (gameController.BonusCoin < tienGioiHan)
                {
                    ThaDuiGa();
                }

            }
            // Adds one to the Q0 counter in PlayerPrefs on each pass past the guard.
            PlayerPrefs.SetInt("Q" + 0, PlayerPrefs.GetInt("Q" + 0) + 1);
            // Cancels every pending Invoke on enemyshoot, so its scheduled calls don't run after
            // death.
            enemyshoot enemyshoot_ = GetComponent<enemyshoot>();
            if (enemyshoot_ != null)
            {
                enemyshoot_.CancelInvoke();
            }

            // Normal enemies get a pooled explosion at 0.3 scale, and armed spikes fire from one
            // of the three shooters. Non-eggs are recycled and the controller's enemy count is
            // reduced.
            if (!isPaticalOnEnemy)
            {
                GameObject hieuungNo = ObjectPool.Spawn(phatno, transform.position, Quaternion.identity);

                hieuungNo.transform.SetParent(khohieuung.transform);
                hieuungNo.transform.localScale = Vector3.one * 0.3f;
                if (isnhim)
                {
                    int j = Random.Range(0, 3);
                    transform.GetChild(0).GetChild(3).GetChild(j).GetComponent<UbhShotCtrl>().StartShotRoutine();
                }
                if (!isTrung)
                {
                    Huy();
                    if (isEnemy)
                    {
                        gameController.TruEnemy();
                    }
                }

            }
            else
            {
                // For isPaticalOnEnemy objects, ten pickups drop outside endless mode; in endless
                // mode a boss component, if present, gives gems. Their explosion is instantiated
                // rather than pooled and destroyed after seven seconds.
                if (!gameController.isEndLess)
                {
                    ThaNhieuDuiGa();
                }
                else
                {
                    if (GetComponent<Infomation_of_boss>() != null)
                    {
                        GetComponent<Infomation_of_boss>().GiveGemOnBossEndLess();
                        gameController.GemBossEndLess.Play();
                    }
                }
                GameObject hieuungNo = Instantiate(phatno, transform.position, transform.rotation);
                hieuungNo.transform.SetParent(khohieuung.transform);
                Destroy(hieuungNo, 7f);
                StopAllCoroutines();
                Huy();
                if (isEnemy)
                {
                    gameController.TruEnemy();
                }
            }
            // Only non-eggs score here. An egg turns off its collider and shooting and plays dies,
            // and the event from that animation starts Nogacon.
            if (!isTrung)
            {
                gameController.AddScore(scoreValue, isEnemy, !ISENEMY);
            }
            else
            {
                GetComponent<Collider2D>().enabled = false;
                GetComponent<enemyshoot>().Dungban();
                mySkeleton2 = transform.GetChild(0).GetComponent<SkeletonAnimation>();
                mySkeleton2.AnimationName = "dies";
                mySkeleton2.Initialize(true);
                mySkeleton2.AnimationState.Event += HandleEvent2;
            }
        }
    }
    /// <summary>
    /// Starts the chick spawn when the dies animation sends its dies event.
    /// </summary>
    private void HandleEvent2(TrackEntry entry, Spine.Event e)
    {

        if (e.Data.Name.Equals("dies"))
        {
            mySkeleton2.loop = false;
            StartCoroutine(Nogacon());
        }
    }

    /// <summary>
    /// Stored for the chick's enemyshoot.Setup when kieugacon is 0.
    /// </summary>
    public void Setup(bool israndom, bool isall, float min, float max, float delay, float firerate, float speed, int isdanduoi)
    {
        this.israndom = israndom;
        this.isall = isall;
        this.min = min;
        this.max = max;
        this.delay = delay;
        this.firerate = firerate;
        this.speed = speed;
        this.isdanduoi = isdanduoi;
    }

    /// <summary>
    /// Stored for the chick's FindAndFly2.SetUp, applied only when isGaduoi is set.
    /// </summary>
    public void SetUp(int typeMove, float times, float waitForFly, float timebegin)
    {
        this.typeMove = typeMove;
        this.times = times;
        this.waitForFly = waitForFly;
        this.timebegin = timebegin;
    }

    /// <summary>
    /// Stored for the chick's enemyshoot.nhieutia when kieugacon is 2.
    /// </summary>
    public void nhieutia(int bulletnum1, float bulletSpeed1, int wayNum1, float giancach1)
    {
        bulletnum = bulletnum1;
        bulletSpeed = bulletSpeed1;
        wayNum = wayNum1;
        giancach = giancach1;
    }
    //Tạo gà
    IEnumerator Nogacon()
    {
        // Waits one frame before spawning, then turns back on the collider that No turned off.
        yield return null;
        GetComponent<Collider2D>().enabled = true;
        gacon = ObjectPool.Spawn(gaduoi, transform.position, Quaternion.identity);
        switch (kieugacon)
        {
            case 0:
                gacon.GetComponent<enemyshoot>().Setup(israndom, isall, min, max, delay, firerate, speed, isdanduoi);

                break;
            case 1:
                gacon.GetComponent<enemyshoot>().Duoi(_BulletNum, _BulletSpeed, _AccelerationSpeed, _AutoReleaseTime, _BetweenDelay);

                break;
            case 2:
                gacon.GetComponent<enemyshoot>().nhieutia(bulletnum, bulletSpeed, wayNum, giancach);
                break;
        }
        if (isGaduoi == true)
        {
            gacon.GetComponent<FindAndFly2>().enabled = true;
            gacon.GetComponent<FindAndFly2>().SetUp(typeMove, times, waitForFly, timebegin);

        }

        if (isnhim == true)
        {
            gacon.GetComponent<Done_DestroyByContact>().CaidatBantoa(true, soluonggai);

        }

        // The chick takes the egg's parent, the same drop table with a fresh roll, the same score
        // and non-egg status, so it dies normally through No.
        gacon.transform.SetParent(transform.parent);
        gacon.transform.localScale = Vector3.one * 0.8f * gameController.heSoTiLeManHinh * gameController.ScaleAllEnemy;
        gacon.GetComponent<Done_DestroyByContact>().isTrung = false;
        gacon.GetComponent<Done_DestroyByContact>().phantram_cong = phantram_cong;
        gacon.GetComponent<Done_DestroyByContact>().TinhXacSuat();
        gacon.GetComponent<Done_DestroyByContact>().scoreValue = scoreValue;
        // Outside test mode the chick gets the original health; in test mode it gets HealthOfEgg.
        if (!gameController.istest)
        {
            gacon.GetComponent<Done_DestroyByContact>().Translate_heart(MauNguyenBan, 0);
        }
        else
        {
            gacon.GetComponent<Done_DestroyByContact>().Translate_heart(HealthOfEgg, 0);
        }

        // Uses the third asset and idle animation with the first skin, then Huy returns the egg to
        // its pool.
        gacon.transform.GetChild(0).GetComponent<SkeletonAnimation>().skeletonDataAsset = type_enemy[2];
        gacon.transform.GetChild(0).GetComponent<SkeletonAnimation>().AnimationName = idle[2];
        gacon.transform.GetChild(0).GetComponent<SkeletonAnimation>().Initialize(true);
        gacon.transform.GetChild(0).GetComponent<SkeletonAnimation>().Skeleton.SetSkin(this.Skin[0]);
        Huy();
    }

    /// <summary>
    /// Resets the egg, spike and chase flags so a reused object starts plain, and marks isDestroy;
    /// an egg's skeleton is switched to the third asset here.
    /// </summary>
    void OnDisable()
    {
        if (isTrung == true && type_enemy[2] != null)
        {
            transform.GetChild(0).GetComponent<SkeletonAnimation>().skeletonDataAsset = type_enemy[2];
            transform.GetChild(0).GetComponent<SkeletonAnimation>().AnimationName = idle[2];
        }
        isDestroy = true;
        isTrung = false;
        isnhim = false;
        isGaduoi = false;
    }

    /// <summary>
    /// ObjectPool objects are recycled, and tweens that target this component are rewound;
    /// Unibullet objects instead release their parent to UbhObjectPool.
    /// </summary>
    public void Huy()
    {
        if (isUnibulet == false)
        {
            ObjectPool.Recycle(gameObject);
            DOTween.Rewind(this);
        }
        else
        {
            UbhSingletonMonoBehavior<UbhObjectPool>.Instance.ReleaseGameObject(transform.parent.gameObject, false);
        }
    }

    void OnDestroy()
    {

    }
    void Start()
    {
    }
}
