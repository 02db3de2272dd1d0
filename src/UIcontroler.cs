/*
 * Runs the menu side of the game: sound and control settings, the campaign map, the boss panel,
 * the fighter shop and upgrades, the 28-day gift calendar, daily tasks and one-time like rewards.
 * Nearly all state lives in PlayerPrefs keys shared with the game controller, such as
 * "level_name", "gold", "gem", "damua"+i, "limitlv"+i, "power"+i and "countday". Awake must run
 * first: it fills the calendar image caches, seeds default fighter keys, unlocks bosses and only
 * then draws the panels that read those keys. Purchase and upgrade handlers change currency and
 * levels, then call Show_strength, which redraws the panel and recomputes the upgrade-badge flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;
using Firebase;
using Firebase.Analytics;

// UI controller
public class UIcontroler : MonoBehaviour
{



    /// <summary>
    /// Sound cues: sound_gold plays on purchases and rewards, fly when switching fighters, click on
    /// locked upgrades, and the daily ones when the gift panel opens or a gift or task is claimed.
    /// </summary>
    public AudioSource sound_gold, fly, dailyGiftxuathien, dailyGiftthanhcong, dailyTaskthanhcong, click;



    /// <summary>
    /// tatingame_batmenu and tatinGame_BatMenuChuan switch between these two roots; the boss
    /// difficulty buttons also turn InGame on.
    /// </summary>
    public GameObject MenuLevel, InGame;


    /// <summary>
    /// Game controller used for map positions (man1, maybay, vitrimaybay) and for starting boss
    /// fights through Khieuchienboss and hoisinh.
    /// </summary>
    public Done_GameController Controller;
    /// <summary>
    /// Each child of music and sound must carry an AudioSource, because nhac, am and TatNhacVaAm
    /// mute them by walking the children.
    /// </summary>
    public GameObject music, sound;
    /// <summary>
    /// On/off button pairs; one of each pair is active at a time, matching the stored mute state.
    /// </summary>
    public GameObject onsound, offsound, onmusic, offmusic;
    /// <summary>
    /// Star images for the three boss difficulties, shown by Isstart when the matching star flag is
    /// set.
    /// </summary>
    public GameObject start1, start2, start3;
    /// <summary>
    /// Used only by BuyByUSD to start a store purchase.
    /// </summary>
    public CC_Interface cc_inter;
    //Key control
    bool istouch;
    /// <summary>
    /// touch and drag are mutually exclusive control panels picked by ControlSetUp from the
    /// "isTouch" key.
    /// </summary>
    public GameObject touch, drag;
    public PlayerControll player;


    /// <summary>
    /// Shared lock popup: BuyByGold and both upgrade methods write the required level into
    /// lock_text and then show this panel.
    /// </summary>
    public GameObject Lock_Upgade_And_Level;
    public Text lock_text;
    /// <summary>
    /// Boss reward labels for easy, medium and hard, filled by Isstart.
    /// </summary>
    public Text coin1, coin2, coin3;
    public GameObject MenuChuan;
    /// <summary>
    /// Campaign level buttons, indexed from 0; Mokhoa unlocks the first level_name of them.
    /// </summary>
    public GameObject[] cacmanchoi;
    /// <summary>
    /// Map path segments: line has one entry per campaign level and lineDacbiet one per boss;
    /// Dongkhoa darkens 40 and 10 of them, so the arrays need at least those lengths.
    /// </summary>
    public GameObject[] line, lineDacbiet;

    // thanh trượt
    public GameObject Scroll;
    /// <summary>
    /// Reset once at the end of every Mokhoa call.
    /// </summary>
    public TransformLineRendrer Binhthuong;
    /// <summary>
    /// Counts Mokhoa calls so the map scroll is positioned only on the first one and later calls
    /// keep the player's scroll.
    /// </summary>
    int molan1 = 0;
    //---------------------


    //Boss
    public Boss[] star_of_boss = new Boss[8];
    public GameObject[] item = new GameObject[5];

    // --------------


    // danh dau boss
    public GameObject[] bossInCampaign;

    /// <summary>
    /// Index of the boss page on show; every navigation path clamps it to 0..total_num_boss-1
    /// before OpenBoss indexes typeboss_2_type and star_of_boss with it.
    /// </summary>
    public int showing_boss;
    /// <summary>
    /// One page per boss. Child 1 being active marks the boss as discovered, which is what
    /// Press_Easy tests; Unlock_Boss and HienthiBoss turn children on and off to show lock state.
    /// </summary>
    public GameObject[] typeboss_2_type;
    /// <summary>
    /// Upper bound for showing_boss; the last valid page is 15.
    /// </summary>
    int total_num_boss = 16;


    /// <summary>
    /// Hidden when showing_boss reaches an end of the range, so the player cannot page past it.
    /// </summary>
    public GameObject nextBTN, previousBTN;
    /// <summary>
    /// Number of bosses opened by campaign progress, computed in Unlock_Boss; Show_Start and Mokhoa
    /// loop over this many bosses.
    /// </summary>
    [HideInInspector]
    public int level_boss_open;
    // khoa Boss
    public Text text_of_boss;
    /// <summary>
    /// Lock popup for bosses; Press_Easy, PressMedium and PressHard show it with a reason in
    /// text_of_boss.
    /// </summary>
    public GameObject dark_background, Panel_of_lock, boss_ima;
    public GameObject campaign, parent_of_Boss;
    GameObject get_boss;
    /// <summary>
    /// Difficulty of the boss fight being started: 1 easy, 2 medium, 3 hard.
    /// </summary>
    public int level_start;

    // ------




    //player
    [HideInInspector]
    public int showing_player;
    /// <summary>
    /// Index of the fighter on show, 0 to total_num_player-1; NextPlayer and PreviousPlayer wrap
    /// it.
    /// </summary>
    public GameObject[] typeplayer_mini;
    /// <summary>
    /// One detail page per fighter; OpenPlayer hides all and shows the one at showing_player.
    /// </summary>
    public GameObject[] typeplayer_2_type;
    /// <summary>
    /// Fighter count; also the length expected of typeplayer_2_type, giamaybay and strength_player.
    /// </summary>
    public int total_num_player = 7;

    /// <summary>
    /// Strength (upgrade) panel, shown instead of buy_plane when the fighter is owned.
    /// </summary>
    public GameObject streng;


    public GameObject[] shop_2 = new GameObject[7];
    // neu ban dau chua mua
    public GameObject buy_plane;



    /// <summary>
    /// Three preview rows, each with seven children, one per fighter; MovePlayer shows the child
    /// for the current fighter in every row.
    /// </summary>
    public GameObject midPlayer, topPlayer, botPlayer;


    /// <summary>
    /// Plays the fire preview for the selected fighter, but only while Big_Shop is active.
    /// </summary>
    public FireAnim fireanim;

    // neu da mua
    public GameObject Big_Shop, JalnolioUng;
    // cac proprity
    // gia tri moi lan len cap
    // proprity duoc luu tai local
    [Serializable]
    public class Strength_Player
    {
        /// <summary>
        /// Starting value for levels; stored fighter levels begin at 10 (see SetSpace_buy) and
        /// price arrays are indexed by stored level minus 10.
        /// </summary>
        public int limitlv; // 10
        public int power; // 10
        public int max_power;
        public int max_LimitLv;

        /// <summary>
        /// Parallel to price_limitlv and price_power: true at index k means the upgrade from level
        /// 10+k is paid in gem instead of gold.
        /// </summary>
        public bool[] isGemprice_limitlv;
        public bool[] isGemPrice_power;
        /// <summary>
        /// Price of each limit-level step, index = current stored level - 10; e.g. a fighter at 12
        /// pays price_limitlv[2].
        /// </summary>
        public int[] price_limitlv;

        public int[] price_power;

        /// <summary>
        /// When true, priceGold is charged from the "gem" key instead of "gold" in BuyByGold and
        /// CheckToBuyFighter.
        /// </summary>
        public bool isBuyByGem;
        public int priceGold;
        /// <summary>
        /// Text shown as the real-money price in the shop and in the lock message.
        /// </summary>
        public string priceUSD;
        /// <summary>
        /// Campaign level needed for the first limit-level upgrade; each later step needs 3 more
        /// levels.
        /// </summary>
        public int fistLvUpgradeLvMax;
        /// <summary>
        /// Campaign level needed for the first power upgrade; each later step needs 2 more levels.
        /// </summary>
        public int firstLvUpgradePower;
    }

    /// <summary>
    /// Star flags for one boss, cleared by OpenBoss and refilled by Show_Start from the
    /// "Start_Boss"+i key.
    /// </summary>
    [Serializable]
    public class Boss
    {
        public bool ease;
        public bool medium;
        public bool hard;
    }

    /// <summary>
    /// Per-fighter settings, indexed by fighter number 0..6.
    /// </summary>
    public Strength_Player[] strength_player = new Strength_Player[7];
    // cha cua gia may bay
    // khi mua thi off di
    public GameObject[] giamaybay = new GameObject[7];



    // Text infor play
    public Text limitLv, power, price_limitLv, price_power;
    /// <summary>
    /// For each stat, either the max marker or the upgrade button is active, chosen in
    /// Show_strength by comparing the stored level with its maximum.
    /// </summary>
    public GameObject maxbtn_lv, maxbtn_pow, upgrade_lv, upgrade_pow;

    // -----------------------------

    public Text priceGoldPlane, priceUSDPlane;
    /// <summary>
    /// Currency icon on the buy button; PriceOfPlane sets it to Gem for fighters 5 and 6, Gold
    /// otherwise.
    /// </summary>
    public Image BieuTuongMua;
    /// <summary>
    /// Pip rows: each child is one level pip and the pip's child 0 is its filled image.
    /// </summary>
    public GameObject limitlv_image, power_image;
    public Image ImageLimitLv, ImagePower;
    /// <summary>
    /// Popup shown when gold is short; gem shortfalls use the game controller's buymore2 instead.
    /// </summary>
    public GameObject buymore;
    /// <summary>
    /// Currency sprites swapped into the price icons.
    /// </summary>
    public Sprite Gold, Gem;




    // Tutorial
    public GameObject[] TutorialStep;
    /// <summary>
    /// Four upgrade badges, all shown together by notification when any owned fighter can afford an
    /// upgrade.
    /// </summary>
    public GameObject[] NoteUpgrade = new GameObject[4];

    /// <summary>
    /// Per-stat and buy badges for the fighter on show, set by CheckToShowNote and
    /// CheckTocanBuyFighter.
    /// </summary>
    public GameObject ILIMIT, IPOWER, NOTEBUYFIGHTER;
    /// <summary>
    /// Step1: some fighter can upgrade limit level; Step2: some fighter can upgrade power. Both are
    /// recomputed by notification.
    /// </summary>
    bool Step1 = false, Step2 = false;
   

    //------------
    // daileyGift
    [Header("Daily_gift")]
    public GameObject DailyGift;

    /// <summary>
    /// Video-ad buttons, shown once per date and hidden by Dasudungquangcao.
    /// </summary>
    public GameObject videoAds1;
    public GameObject videoAds2;

    TimeSpan denta_time, demnguoc;

    /// <summary>
    /// Calendar root with 28 day slots; in each slot child 1 is the red image and child 3 the dark
    /// image.
    /// </summary>
    public GameObject AllDay;

    int count;

    /// <summary>
    /// Cached red and dark images per slot, filled in Awake so Nhapnhay and TrungGianDaily can
    /// index them by day.
    /// </summary>
    GameObject[] image_red = new GameObject[28];
    GameObject[] image_dark = new GameObject[28];

    /// <summary>
    /// Stores the control mode (true: 1, false: 0) and applies it right away.
    /// </summary>
    public void SetMove(bool a)
    {
        if (a == true)
        {
            PlayerPrefs.SetInt("isTouch", 1);
        }
        else
        {
            PlayerPrefs.SetInt("isTouch", 0);
        }
        ControlSetUp();
    }

    /// <summary>
    /// A missing "isTouch" key reads as 0, so touch mode is the default.
    /// </summary>
    void ControlSetUp()
    {
        if (PlayerPrefs.GetInt("isTouch") == 0)
        {
            touch.SetActive(true);
            drag.SetActive(false);
            player.ismove = false;
        }
        else
        {
            touch.SetActive(false);
            drag.SetActive(true);
            player.ismove = true;
        }
    }

    /// <summary>
    /// Order matters: the image caches must exist before Set_gold_daily can call Nhapnhay,
    /// SetSpace_buy must seed the fighter keys before OpenPlayer reads them, and Unlock_Boss must
    /// set level_boss_open before OpenBoss counts stars.
    /// </summary>
    void Awake()
    {

        // Caches the red (child 1) and dark (child 3) image of each of the 28 calendar slots.
        for (int i = 0; i < 28; i++)
        {
            image_red[i] = AllDay.transform.GetChild(i).GetChild(1).gameObject;
            image_dark[i] = AllDay.transform.GetChild(i).GetChild(3).gameObject;
        }

        // Seeds default levels and ownership for keys that do not exist yet.
        SetSpace_buy();

        Unlock_Boss();

        // Draws the boss page and fighter page chosen by the serialized start indexes.
        OpenBoss();
        OpenPlayer();
        Set_gold_daily();
        SetQuest();
        Like();

        DalikeDienDan();

        // showing_boss can come in from the inspector, so it is clamped here and the matching
        // arrow is hidden at either end.
        if (showing_boss <= 0)
        {
            showing_boss = 0;
            previousBTN.gameObject.SetActive(false);
        }


        if (showing_boss >= total_num_boss - 1)
        {
            showing_boss = total_num_boss - 1;
            nextBTN.gameObject.SetActive(false);
        }
        // Applies stored mute states, then the stored control mode.
        Sound_muscic_nomal();
        ControlSetUp();
    }

    /// <summary>
    /// Reapplies the stored mute settings: a value of 1 under "am" (sound) or "nhac" (music) means
    /// muted, and a missing key means unmuted.
    /// </summary>
    public void Sound_muscic_nomal()
    {
        // Muting Music and sounds
        if (PlayerPrefs.GetInt("am") == 0)
        {
            am(false);
        }
        else
        {
            am(true);

        }

        if (PlayerPrefs.GetInt("nhac") == 0)
        {
            nhac(false);
        }
        else
        {
            nhac(true);
        }
        //-------------------------
    }

    /// <summary>
    /// Mutes every music and sound source without touching the stored settings or the buttons, so
    /// Sound_muscic_nomal can restore the saved state later.
    /// </summary>
    public void TatNhacVaAm()
    {
        for (int i = 0; i < music.transform.childCount; i++)
        {
            music.transform.GetChild(i).GetComponent<AudioSource>().mute = true;
        }
        for (int i = 0; i < sound.transform.childCount; i++)
        {
            sound.transform.GetChild(i).GetComponent<AudioSource>().mute = true;
        }
    }
    /// <summary>
    /// Mutes or unmutes all music sources, stores 1 or 0 under "nhac" and swaps the on/off buttons
    /// to match.
    /// </summary>
    public void nhac(bool mute)
    {
        if (mute == true)
        {
            for (int i = 0; i < music.transform.childCount; i++)
            {
                music.transform.GetChild(i).GetComponent<AudioSource>().mute = true;
            }

            // Stored so Sound_muscic_nomal restores this choice at the next start.
            PlayerPrefs.SetInt("nhac", 1);
            onmusic.gameObject.SetActive(false);
            offmusic.gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < music.transform.childCount; i++)
            {
                music.transform.GetChild(i).GetComponent<AudioSource>().mute = false;
            }
            PlayerPrefs.SetInt("nhac", 0);
            onmusic.gameObject.SetActive(true);
            offmusic.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same as nhac but for the sound group and the "am" key.
    /// </summary>
    public void am(bool mute)
    {
        if (mute == true)
        {
            for (int i = 0; i < sound.transform.childCount; i++)
            {

                sound.transform.GetChild(i).GetComponent<AudioSource>().mute = true;
            }
            PlayerPrefs.SetInt("am", 1);
            onsound.gameObject.SetActive(false);
            offsound.gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < sound.transform.childCount; i++)
            {

                sound.transform.GetChild(i).GetComponent<AudioSource>().mute = false;
            }
            PlayerPrefs.SetInt("am", 0);
            onsound.gameObject.SetActive(true);
            offsound.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// true shows the level menu and hides the in-game UI; false does the reverse.
    /// </summary>
    public void tatingame_batmenu(bool batmenu)
    {
        if (batmenu == true)
        {
            MenuLevel.gameObject.SetActive(true);
            InGame.gameObject.SetActive(false);
        }
        else
        {
            MenuLevel.gameObject.SetActive(false);
            InGame.gameObject.SetActive(true);

        }
    }
    /// <summary>
    /// Returns from the game to MenuChuan; MenuLevel is not touched.
    /// </summary>
    public void tatinGame_BatMenuChuan()
    {

        MenuChuan.gameObject.SetActive(true);
        InGame.gameObject.SetActive(false);

    }
    // control
    // quit game

    public void QuitGame()
    {
        Application.Quit();
    }




    //level unlock
    public void Mokhoa()
    {
        // "level_name" holds the campaign progress count. At 0 only the first level marker is
        // shown and the plane sits at vitrimaybay[0]; otherwise buttons 0..level_name-1 open up.
        // E.g. at 3, buttons 0 to 2 open, button 2 gets the marker, path segments 0 and 1 turn
        // normal, segment 2 shimmers and the plane moves to vitrimaybay[3].
        if (PlayerPrefs.GetInt("level_name") == 0)
        {
            Controller.man1.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            Controller.Setvitrimaybay();
            Controller.maybay.gameObject.transform.position = Controller.vitrimaybay[0];

        }
        else
        {
            Controller.man1.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            // For each opened button: enable clicks, hide the lock (child 1), show the open face
            // (child 0) and clear its marker, so only one marker stays lit.
            for (int i = 0; i < PlayerPrefs.GetInt("level_name"); i++)
            {
                cacmanchoi[i].gameObject.GetComponent<Button>().enabled = true;
                cacmanchoi[i].transform.GetChild(1).gameObject.SetActive(false);
                cacmanchoi[i].transform.GetChild(0).gameObject.SetActive(true);
                cacmanchoi[i].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);

            }

            // Marks the most recent opened level.
            cacmanchoi[PlayerPrefs.GetInt("level_name") - 1].transform.GetChild(0).GetChild(1).gameObject.SetActive(true);

            // dieu khien thanh truot
            if (molan1 == 0)
            {
                // Scrolls 340 units per level so the latest one is in view, e.g. level_name 3
                // gives y = -680; only on the first call, per molan1.
                Scroll.transform.localPosition = new Vector3(Scroll.transform.localPosition.x,
                 -340 * (PlayerPrefs.GetInt("level_name") - 1), Scroll.transform.localPosition.z);
            }
            // Positions are rebuilt before indexing, so vitrimaybay needs at least level_name+1
            // entries.
            Controller.Setvitrimaybay();
            Controller.maybay.gameObject.transform.position = Controller.vitrimaybay[PlayerPrefs.GetInt("level_name")];
            // ---------------------------
            for (int i = 0; i < PlayerPrefs.GetInt("level_name") - 1; i++)
            {
                // Segments before the newest level are drawn normally.
                line[i].gameObject.GetComponent<duongnoi>().Binhthuong();
            }
            // The segment of the newest level shimmers.
            line[PlayerPrefs.GetInt("level_name") - 1].gameObject.GetComponent<duongnoi>().lunglinh();
            // One special segment shimmers per opened boss.
            for (int i = 0; i < level_boss_open; i++)
            {
                lineDacbiet[i].gameObject.GetComponent<duongnoi>().lunglinh();
            }
        }
        // Runs in both branches, then the call count goes up.
        Binhthuong.BinhThuong();
        molan1++;

    }
    /// <summary>
    /// Darkens the first 40 campaign segments and the first 10 boss segments.
    /// </summary>
    public void Dongkhoa()
    {
        for (int i = 0; i < 40; i++)
        {
            line[i].gameObject.GetComponent<duongnoi>().toimau();
        }
        for (int i = 0; i < 10; i++)
        {
            lineDacbiet[i].gameObject.GetComponent<duongnoi>().toimau();
        }
    }



    // choose lock boss done
    void HienthiBoss()
    {
        // Boss reached by campaign progress, one per four levels; e.g. level_name 9 gives 2.
        // Bosses 0 to 2 get idle_3, then boss 2 is switched to idle_1, so the newest one plays a
        // different idle.
        int current_boss = PlayerPrefs.GetInt("level_name") / 4;

        // cac boss truoc se tat
        for (int i = 0; i < (current_boss + 1); i++)
        {
            // Child 2 on and child 0 off on the boss page; the campaign marker is shown with its
            // child 5 hidden and the background made clear.
            typeboss_2_type[i].transform.GetChild(2).gameObject.SetActive(true);
            typeboss_2_type[i].transform.GetChild(0).gameObject.SetActive(false);
            bossInCampaign[i].transform.GetChild(0).gameObject.SetActive(true);
            // The starting animation is set first and Initialize(true) rebuilds the skeleton, so
            // the new animation takes effect.
            bossInCampaign[i].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<SkeletonGraphic>().startingAnimation = "idle_3";
            bossInCampaign[i].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<SkeletonGraphic>().Initialize(true);
            bossInCampaign[i].transform.GetChild(0).GetChild(1).GetChild(5).gameObject.SetActive(false);
            bossInCampaign[i].GetComponent<Image>().color = Color.clear;
        }
        // ---------------------


        bossInCampaign[current_boss].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<SkeletonGraphic>().startingAnimation = "idle_1";
        // Overrides the idle_3 just given to this boss inside the loop.
        bossInCampaign[current_boss].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<SkeletonGraphic>().Initialize(true);
        //-------------



    }
    /// <summary>
    /// Opens bosses from campaign progress; below level 4 level_boss_open keeps its current value,
    /// 0 on a fresh start.
    /// </summary>
    public void Unlock_Boss()
    {
        if (PlayerPrefs.GetInt("level_name") >= 4)
        {

            // Equals level_name / 4 for any level of 4 or more; e.g. level 11 gives (7 / 4) + 1 =
            // 2, so bosses 0 and 1 open.
            level_boss_open = (PlayerPrefs.GetInt("level_name") - 4) / 4 + 1;

            for (int i = 0; i < level_boss_open; i++)
            {
                // Child 1 on is the discovered mark that Press_Easy checks.
                typeboss_2_type[i].transform.GetChild(2).gameObject.SetActive(true);
                typeboss_2_type[i].transform.GetChild(1).gameObject.SetActive(true);

            }
        }

        // Runs whatever the level, so the campaign markers are refreshed even before any boss
        // opens.
        HienthiBoss();

    }




    // next boss panel 
    public void NextBoss()
    {
        // Moving forward always makes a backward step possible.
        previousBTN.gameObject.SetActive(true);
        showing_boss += 1;
        // At the last page the index is pinned and the next arrow hidden.
        if (showing_boss >= total_num_boss - 1)
        {
            showing_boss = total_num_boss - 1;
            nextBTN.gameObject.SetActive(false);
        }


        OpenBoss();

    }

    // previous boss panel
    public void PreviousBoss()
    {
        // Mirror of NextBoss: re-enable next, step back, pin at 0 and hide the previous arrow.
        nextBTN.gameObject.SetActive(true);
        showing_boss -= 1;
        if (showing_boss <= 0)
        {
            showing_boss = 0;
            previousBTN.gameObject.SetActive(false);
        }


        OpenBoss();
    }
    /// <summary>
    /// Jumps straight to a boss page and sets the rank view to "Boss". Unlike OpenEachBoss it
    /// neither clamps the index nor changes the arrows.
    /// </summary>
    public void Chon_Boss(int noboss)
    {
        CC_Interface.Current.showRankMode = "Boss";
        showing_boss = noboss;
        OpenBoss();
        // Picking the first boss records that its tutorial was seen.
        if (noboss == 0)
        {
            PlayerPrefs.SetInt("TutorialBossLv4", 1);

        }
    }
    /// <summary>
    /// Jumps to a boss page, clamps the index into range and hides whichever arrow sits at an end.
    /// </summary>
    public void OpenEachBoss(int noboss)
    {

        showing_boss = noboss;


        if (showing_boss >= total_num_boss - 1)
        {
            showing_boss = total_num_boss - 1;
            nextBTN.gameObject.SetActive(false);
        }

        if (showing_boss <= 0)
        {
            showing_boss = 0;
            previousBTN.gameObject.SetActive(false);
        }

        OpenBoss();
    }

    /// <summary>
    /// Clears every boss's star flags and hides every page, then shows the current one; Show_Start
    /// refills the flags. The loop uses typeboss_2_type's length, so star_of_boss must be at least
    /// that long.
    /// </summary>
    private void OpenBoss()
    {
        for (int i = 0; i < typeboss_2_type.Length; i++)
        {
            typeboss_2_type[i].gameObject.SetActive(false);
            star_of_boss[i].ease = false;
            star_of_boss[i].medium = false;
            star_of_boss[i].hard = false;
        }

        typeboss_2_type[showing_boss].gameObject.SetActive(true);
        Show_Start();

    }
    /// <summary>
    /// "Start_Boss"+i holds 0 to 3 stars; each count sets that many flags in order, e.g. 2 sets
    /// ease and medium. Bosses at or past level_boss_open keep all flags false.
    /// </summary>
    public void Show_Start()
    {
        for (int i = 0; i < level_boss_open; i++)
        {
            // phan biet do kho
            if (PlayerPrefs.GetInt("Start_Boss" + i) == 1)
            {
                star_of_boss[i].ease = true;
            }
            else
            if (PlayerPrefs.GetInt("Start_Boss" + i) == 2)
            {
                star_of_boss[i].ease = true;
                star_of_boss[i].medium = true;
            }
            else
            if (PlayerPrefs.GetInt("Start_Boss" + i) == 3)
            {
                star_of_boss[i].ease = true;
                star_of_boss[i].medium = true;
                star_of_boss[i].hard = true;
            }
        }
        Isstart();
    }

    /// <summary>
    /// For each difficulty, a cleared star shows 10% of the base reward plus 20 and hides the
    /// first-clear bonus; otherwise the full base shows with the bonus. Bases are 1000, 1500 and
    /// 2500, each plus 500 per boss index. E.g. boss 2, easy: base 2000; once cleared,
    /// 2000*10/100+20 = 220.
    /// </summary>
    void Isstart()
    {
        if (star_of_boss[showing_boss].ease == true)
        {
            start1.gameObject.SetActive(true);
            coin1.text = ((((1000 + 500 * showing_boss) * 10) / 100) + 20).ToString("#,##0");
            FirstBonus[0].SetActive(false);
        }
        else
        {
            coin1.text = (1000 + 500 * showing_boss).ToString("#,##0");
            start1.gameObject.SetActive(false);
            FirstBonus[0].SetActive(true);

        }
        if (star_of_boss[showing_boss].medium == true)
        {
            start2.gameObject.SetActive(true);
            coin2.text = ((((1500 + 500 * showing_boss) * 10) / 100) + 20).ToString("#,##0");
            FirstBonus[1].SetActive(false);
        }
        else
        {
            start2.gameObject.SetActive(false);
            coin2.text = (1500 + 500 * showing_boss).ToString("#,##0");
            FirstBonus[1].SetActive(true);
        }
        if (star_of_boss[showing_boss].hard == true)
        {
            start3.gameObject.SetActive(true);
            coin3.text = ((((2500 + 500 * showing_boss) * 10) / 100) + 20).ToString("#,##0");
            FirstBonus[2].SetActive(false);
        }
        else
        {
            start3.gameObject.SetActive(false);
            coin3.text = (2500 + 500 * showing_boss).ToString("#,##0");
            FirstBonus[2].SetActive(true);
        }
    }
    /// <summary>
    /// Easy needs only the discovered mark. It flags a boss fight, records difficulty 1, hides the
    /// boss and campaign panels, shows the game and starts the fight with difficulty index 0.
    /// </summary>
    public void Press_Easy()
    {
        if (typeboss_2_type[showing_boss].transform.GetChild(1).gameObject.activeSelf)
        {
            Controller.isplaywithBoss = true;
            level_start = 1;
            boss_ima.gameObject.SetActive(false);
            campaign.gameObject.SetActive(false);
            InGame.gameObject.SetActive(true);
            Controller.Khieuchienboss(0);
            Controller.hoisinh();
        }
        else
        {
            // Boss i opens at campaign level 4*(i+1), matching Unlock_Boss; e.g. boss 2 asks for
            // level 12.
            text_of_boss.text = "This boss isn't discovered \n Pass campaign level " + (showing_boss + 1) * 4;

            dark_background.gameObject.SetActive(true);
            Panel_of_lock.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Medium needs the easy star, hard needs the medium star; both start the fight the same way as
    /// Press_Easy with index 1 or 2.
    /// </summary>
    public void PressMedium()
    {

        if (star_of_boss[showing_boss].ease == true)
        {
            Controller.isplaywithBoss = true;
            level_start = 2;
            boss_ima.gameObject.SetActive(false);
            campaign.gameObject.SetActive(false);
            InGame.gameObject.SetActive(true);
            Controller.Khieuchienboss(1);
            Controller.hoisinh();
        }
        else
        {
            text_of_boss.text = "You need pass easy mode";
            dark_background.gameObject.SetActive(true);
            Panel_of_lock.gameObject.SetActive(true);
        }
    }
    public void PressHard()
    {
        if (star_of_boss[showing_boss].medium == true)
        {
            Controller.isplaywithBoss = true;
            level_start = 3;
            boss_ima.gameObject.SetActive(false);
            campaign.gameObject.SetActive(false);
            InGame.gameObject.SetActive(true);
            Controller.Khieuchienboss(2);
            Controller.hoisinh();
        }
        else
        {
            text_of_boss.text = "You need pass medium mode";
            dark_background.gameObject.SetActive(true);
            Panel_of_lock.gameObject.SetActive(true);
        }
    }

    // show player

    // left plane
    public void NextPlayer()
    {
        // fly may be left unassigned, so it is checked before playing.
        if (fly != null)
        {
            fly.Play();
        }
        // Wraps past the last fighter back to 0.
        showing_player += 1;
        if (showing_player >= total_num_player)
        {
            showing_player = 0;
        }
        OpenPlayer();
    }

    // right player
    public void PreviousPlayer()
    {
        if (fly != null)
        {
            fly.Play();
        }

        // Wraps below 0 to 6, the last index when there are seven fighters.
        showing_player -= 1;
        if (showing_player < 0)
        {
            showing_player = 6;
        }


        OpenPlayer();
    }

    /// <summary>
    /// Hides all seven children of each preview row, then shows the one at index fighter; each row
    /// needs at least seven children.
    /// </summary>
    void MovePlayer(int fighter)
    {
        for (int i = 0; i < 7; i++)
        {
            topPlayer.transform.GetChild(i).gameObject.SetActive(false);
            midPlayer.transform.GetChild(i).gameObject.SetActive(false);
            botPlayer.transform.GetChild(i).gameObject.SetActive(false);

        }
        topPlayer.transform.GetChild(fighter).gameObject.SetActive(true);
        midPlayer.transform.GetChild(fighter).gameObject.SetActive(true);
        botPlayer.transform.GetChild(fighter).gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides every fighter page and price tag, then shows those of showing_player and picks the buy
    /// or strength panel from its "damua" flag: 0 shows the buy panel with prices, 1 the strength
    /// panel, and any other value leaves both panels as they were.
    /// </summary>
    public void OpenPlayer()
    {
        for (int i = 0; i < total_num_player; i++)
        {
            typeplayer_2_type[i].gameObject.SetActive(false);
            giamaybay[i].gameObject.SetActive(false);
        }
        MovePlayer(showing_player);
        typeplayer_2_type[showing_player].gameObject.SetActive(true);

        // neu nguoi chua mua
        giamaybay[showing_player].gameObject.SetActive(true);

        if (PlayerPrefs.GetInt("damua" + showing_player) == 0)
        {
            streng.gameObject.SetActive(false);
            buy_plane.gameObject.SetActive(true);
            PriceOfPlane();
        }
        else if (PlayerPrefs.GetInt("damua" + showing_player) == 1)
        {
            streng.gameObject.SetActive(true);
            buy_plane.gameObject.SetActive(false);
        }
        // The fire preview plays only while the big shop is open.
        if (Big_Shop.activeSelf)
        {
            fireanim.FireNow(showing_player);
        }
        // Extra panel for fighters 2, 4 and 6 once the matching "mactype" key exists, whatever its
        // value.
        if ((showing_player == 2 && PlayerPrefs.HasKey("mactype2")) || (showing_player == 4 && PlayerPrefs.HasKey("mactype4")) || (showing_player == 6 && PlayerPrefs.HasKey("mactype6")))
        {

            JalnolioUng.gameObject.SetActive(true);
        }
        else
        {
            JalnolioUng.gameObject.SetActive(false);

        }

        // Always redraws the stat pips and upgrade badges for the fighter now shown.
        Show_strength();
    }

    /// <summary>
    /// Fills the gold and real-money price labels for the fighter on show.
    /// </summary>
    void PriceOfPlane()
    {
        priceGoldPlane.text = strength_player[showing_player].priceGold.ToString("#,##0");
        priceUSDPlane.text = strength_player[showing_player].priceUSD.ToString();

        // Fighters 5 and 6 show the gem icon.
        if (showing_player > 4)
        {
            BieuTuongMua.sprite = Gem;
        }
        else
        {
            BieuTuongMua.sprite = Gold;
        }
    }
    /// <summary>
    /// Buys the fighter on show with gold or gem once campaign progress reaches
    /// (showing_player-2)*4; e.g. fighter 5 needs level 12, and fighters 0 to 2 need 0 or less, so
    /// any non-negative progress passes.
    /// </summary>
    public void BuyByGold()
    {
        if (PlayerPrefs.GetInt("level_name") >= (showing_player - 2) * 4)
        {
            // The same number is charged as gem when isBuyByGem is set.
            int goldPriceForShop = strength_player[showing_player].priceGold;

            if (strength_player[showing_player].isBuyByGem == false)
            {
                if (PlayerPrefs.GetInt("gold") >= goldPriceForShop)
                {
                    sound_gold.Play();
                    // Debits the currency, refreshes the display, marks the fighter owned and
                    // redraws, which swaps in the strength panel.
                    PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - goldPriceForShop);
                    Done_GameController.Current.UpdateGold();
                    PlayerPrefs.SetInt("damua" + showing_player, 1);
                    OpenPlayer();
                }
                else
                {
                    buymore.gameObject.SetActive(true);
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("gem") >= goldPriceForShop)
                {
                    sound_gold.Play();
                    PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") - goldPriceForShop);
                    Done_GameController.Current.UpdateGold();
                    PlayerPrefs.SetInt("damua" + showing_player, 1);
                    OpenPlayer();
                }
                else
                {
                    Done_GameController.Current.buymore2.gameObject.SetActive(true);
                }
            }

            // Runs after any attempt that passed the level gate, whether or not the purchase went
            // through.
            CC_Interface.Current.DisablePack();
        }

        else
        {
            // Offers the level requirement or the real-money price.
            lock_text.text = "Pass Level " + ((showing_player - 2) * 4).ToString() + "\n Or \n Purchase for " +
                strength_player[showing_player].priceUSD.ToString();

            Lock_Upgade_And_Level.SetActive(true);
        }
    }
    /// <summary>
    /// Store item numbers for fighters start at 14, e.g. fighter 3 buys item 17.
    /// </summary>
    public void BuyByUSD()
    {
        cc_inter.PurchaseItem(showing_player + 14);
    }
    /// <summary>
    /// Draws the pip rows and upgrade buttons for the fighter on show. Each row shows max pips with
    /// the first stored-level pips filled; e.g. limit level 12 with max 15 shows 15 pips, 12
    /// filled, and "12/15".
    /// </summary>
    void Show_strength()
    {
        for (int i = 0; i < strength_player.Length; i++)
        {
            // A missing limit-level key is seeded with the starting value 10.
            if (PlayerPrefs.HasKey("limitlv" + i))
            {
                PlayerPrefs.GetInt("limitlv" + i);

            }
            else
            {
                PlayerPrefs.SetInt("limitlv" + i, 10);
            }

            if (PlayerPrefs.HasKey("power" + i))
            {
                PlayerPrefs.GetInt("power" + i);

            }
            else
            {
                PlayerPrefs.GetInt("power" + i, 10);
            }
        }


        // -- display


        int limitlvChildCount = limitlv_image.gameObject.transform.childCount;
        // Every pip and fill is hidden first, so pips left over from a fighter with a higher max
        // do not stay visible.
        int powerChildCount = power_image.gameObject.transform.childCount;

        for (int i = 0; i < limitlvChildCount; i++)
        {

            limitlv_image.transform.GetChild(i).gameObject.SetActive(false);
            limitlv_image.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);

        }

        for (int i = 0; i < powerChildCount; i++)
        {

            power_image.transform.GetChild(i).gameObject.SetActive(false);
            power_image.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);

        }

        // neu player in slectiom co limitlv la bao nhieu
        for (int i = 0; i < PlayerPrefs.GetInt("limitlv" + showing_player); i++)
        {

            // Fills one pip per stored level, so the row needs at least that many children.
            limitlv_image.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);

        }
        // neu player in slectiom co power la bao nhieu
        for (int i = 0; i < PlayerPrefs.GetInt("power" + showing_player); i++)
        {

            power_image.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);

        }

        // Only pips up to the fighter's maximum are made visible.
        for (int i = 0; i < strength_player[showing_player].max_power; i++)
        {
            power_image.transform.GetChild(i).gameObject.SetActive(true);
        }

        for (int i = 0; i < strength_player[showing_player].max_LimitLv; i++)
        {
            limitlv_image.transform.GetChild(i).gameObject.SetActive(true);
        }



        // Xu ly tai loai shoot may bay
        // show limitlv
        limitLv.text = PlayerPrefs.GetInt("limitlv" + showing_player).ToString() + "/" +
         strength_player[showing_player].max_LimitLv.ToString();

        // show power
        power.text = PlayerPrefs.GetInt("power" + showing_player).ToString() + "/" +
          strength_player[showing_player].max_power.ToString();
        // Xu ly van de nang cap

        if (PlayerPrefs.GetInt("limitlv" + showing_player) == strength_player[showing_player].max_LimitLv)
        {
            // The max marker replaces the button only when the stored level equals the maximum.
            maxbtn_lv.gameObject.SetActive(true);
            upgrade_lv.gameObject.SetActive(false);
        }

        else
        {
            maxbtn_lv.gameObject.SetActive(false);
            upgrade_lv.gameObject.SetActive(true);
            // Price index is the stored level minus 10, so price_limitlv and isGemprice_limitlv
            // need entries for levels 10 to max-1.
            int nothStrength = PlayerPrefs.GetInt("limitlv" + showing_player) - 10;
            price_limitLv.text = strength_player[showing_player].price_limitlv[nothStrength].ToString("#,##0");
            if (strength_player[showing_player].isGemprice_limitlv[nothStrength] == false)
            {
                ImageLimitLv.sprite = Gold;
            }
            else
            {
                ImageLimitLv.sprite = Gem;
            }
        }

        // Same check for power, with price_power and isGemPrice_power indexed by power minus 10.
        if (PlayerPrefs.GetInt("power" + showing_player) == strength_player[showing_player].max_power)
        {
            maxbtn_pow.gameObject.SetActive(true);
            upgrade_pow.gameObject.SetActive(false);
        }

        else
        {
            maxbtn_pow.gameObject.SetActive(false);
            upgrade_pow.gameObject.SetActive(true);
            int nothPower = PlayerPrefs.GetInt("power" + showing_player) - 10;
            price_power.text = strength_player[showing_player].price_power[nothPower].ToString("#,##0");
            if (strength_player[showing_player].isGemPrice_power[nothPower] == false)
            {
                ImagePower.sprite = Gold;
            }
            else
            {
                ImagePower.sprite = Gem;
            }
        }
        // Recomputes all badge flags, then the badges for the fighter on show.
        CheckShowNoteUpgrade();
        CheckToShowNote();



    }

    //Upcraft


    public void Upgrade_limitlv()
    {
        // Campaign level needed for the next step; e.g. fistLvUpgradeLvMax 5 with stored level 12
        // needs 5 + 2*3 = 11.
        int levelToProceedLimitLv = strength_player[showing_player].fistLvUpgradeLvMax +
                            (PlayerPrefs.GetInt("limitlv" + showing_player) - 10) * 3;

        // Below the required level the lock popup shows the target instead of buying.
        if (PlayerPrefs.GetInt("level_name") >= levelToProceedLimitLv)
        {
            int nostrengthShop = PlayerPrefs.GetInt("limitlv" + showing_player) - 10;
            int priceStrength = strength_player[showing_player].price_limitlv[nostrengthShop];

            // LimitLv co the mua bang coin hoac gem
            if (strength_player[showing_player].isGemprice_limitlv[(nostrengthShop)] == false)
            {

                // thuc hien mua
                if (PlayerPrefs.GetInt("gold") >= priceStrength)
                {
                    sound_gold.Play();
                    // The level rises before the debit, and Show_strength runs after both, so the
                    // panel shows the new level and the next price.
                    PlayerPrefs.SetInt("limitlv" + showing_player,
                    PlayerPrefs.GetInt("limitlv" + showing_player) + 1);
                    PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - priceStrength);
                    Done_GameController.Current.UpdateGold();
                    Show_strength();

                    // CC_Interface gets the fighter number counted from 1.
                    CC_Interface.Current.UpgradeLevelPower();
                    CC_Interface.Current.UpgradeLimitLevelFighter(showing_player + 1);


                }

                else
                {
                    // chua du tien.
                    buymore.gameObject.SetActive(true);
                }
            }

            else
            {
                // thuc hien gem
                if (PlayerPrefs.GetInt("gem") >= priceStrength)
                {
                    sound_gold.Play();
                    PlayerPrefs.SetInt("limitlv" + showing_player,
                  PlayerPrefs.GetInt("limitlv" + showing_player) + 1);
                    PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") - priceStrength);
                    Done_GameController.Current.UpdateGold();
                    Show_strength();

                    CC_Interface.Current.UpgradeLevelPower();
                    CC_Interface.Current.UpgradeLimitLevelFighter(showing_player + 1);

                }
                else
                {
                    Done_GameController.Current.buymore2.gameObject.SetActive(true);
                }
            }


        }// chua hoan thanh
        else
        {
            // Locked path: click sound and the required level in the shared lock popup.
            click.Play();
            lock_text.text = "Pass Level " + levelToProceedLimitLv.ToString() + " to continue upgrading";
            Lock_Upgade_And_Level.SetActive(true);


        }
        // Whatever the outcome, the limit-level tutorial step is hidden and marked done.
        TutorialStep[1].SetActive(false);
        PlayerPrefs.SetInt("TutorialStep2", 1);
        CheckShowNoteUpgrade();
        CheckShowNoteUpgrade();
    }
    public void Upgrade_power()
    {
        // Power steps need 2 more levels each; e.g. firstLvUpgradePower 3 with power 14 needs 3 +
        // 4*2 = 11.
        int levelToProceedPower = strength_player[showing_player].firstLvUpgradePower +
                            (PlayerPrefs.GetInt("power" + showing_player) - 10) * 2;

        // Same flow as Upgrade_limitlv, using the power keys, power prices and
        // UpgradePowerFighter.
        if (PlayerPrefs.GetInt("level_name") >= levelToProceedPower)
        {
            int nostrengthShop = PlayerPrefs.GetInt("power" + showing_player) - 10;
            int priceStrength = strength_player[showing_player].price_power[nostrengthShop];

            // power co the mua bang coin hoac gem
            if (strength_player[showing_player].isGemPrice_power[(nostrengthShop)] == false)
            {

                // thuc hien mua
                if (PlayerPrefs.GetInt("gold") >= priceStrength)
                {
                    sound_gold.Play();
                    PlayerPrefs.SetInt("power" + showing_player, PlayerPrefs.GetInt("power" + showing_player) + 1);
                    PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - priceStrength);
                    Done_GameController.Current.UpdateGold();
                    Show_strength();

                    CC_Interface.Current.UpgradeLevelPower();
                    CC_Interface.Current.UpgradePowerFighter(showing_player + 1);
                }

                else
                {
                    // chua du tien.
                    buymore.gameObject.SetActive(true);
                }
            }

            else
            {
                // thuc hien gem
                if (PlayerPrefs.GetInt("gem") >= priceStrength)
                {
                    sound_gold.Play();
                    PlayerPrefs.SetInt("power" + showing_player, PlayerPrefs.GetInt("power" + showing_player) + 1);
                    PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") - priceStrength);
                    Done_GameController.Current.UpdateGold();
                    Show_strength();

                    CC_Interface.Current.UpgradeLevelPower();
                    CC_Interface.Current.UpgradePowerFighter(showing_player + 1);

                }
                else
                {
                    Done_GameController.Current.buymore2.SetActive(true);
                }
            }


        }// chua hoan thanh
        else
        {
            lock_text.text = "Pass Level " + levelToProceedPower.ToString() + " to continue upgrading";
            Lock_Upgade_And_Level.SetActive(true);
            click.Play();
        }


        // Whatever the outcome, the power tutorial step is hidden and marked done.
        TutorialStep[0].SetActive(false);
        PlayerPrefs.SetInt("TutorialStep1", 1);
        CheckShowNoteUpgrade();
        CheckShowNoteUpgrade();
    }

    /// <summary>
    /// Shows each upgrade tutorial step until its done key exists.
    /// </summary>
    public void CheckTutorialUograde()
    {
        ChecKTutorialUpgradePower();
        CheckTutorialUpgradePower();
    }

    /// <summary>
    /// Handles TutorialStep[0], the step that Upgrade_power marks done with "TutorialStep1".
    /// </summary>
    private void ChecKTutorialUpgradePower()
    {

        if (PlayerPrefs.HasKey("TutorialStep1") == false)
        {
            TutorialStep[0].gameObject.SetActive(true);

        }
        else
        {
            TutorialStep[0].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Handles TutorialStep[1], the step that Upgrade_limitlv marks done with "TutorialStep2".
    /// </summary>
    private void CheckTutorialUpgradePower()
    {
        if (PlayerPrefs.HasKey("TutorialStep2") == false)
        {
            TutorialStep[1].gameObject.SetActive(true);

        }
        else
        {
            TutorialStep[1].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Turns on all four upgrade badges if any fighter can afford a limit-level or power step;
    /// fighter purchase flags do not count here.
    /// </summary>
    public void notification()
    {
        // Both flags are cleared first so a stale true from an earlier check does not survive.
        Step1 = Step2 = false;
        for (int i = 0; i < 7; i++)
        {
            if (isEnoughtLimitLV[i] == true)
            {
                Step1 = true;
                break;
            }
        }
        for (int i = 0; i < 7; i++)
        {
            if (isEnoughtPower[i] == true)
            {
                Step2 = true;
                break;
            }
        }

        // The four badges always share one state.
        if (Step1 == true || Step2 == true)
        {
            for (int i = 0; i < 4; i++)
            {
                NoteUpgrade[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                NoteUpgrade[i].SetActive(false);
            }
        }
    }

    // Kiem tra neu co thay doi tren String powe hoac limitlv


    bool[] isEnoughtLimitLV = new bool[7];
    /// <summary>
    /// Per-fighter flags kept between checks: limit upgrade affordable, power upgrade affordable,
    /// and fighter purchase affordable. The CheckTo methods fill them; notification and the badge
    /// methods read them.
    /// </summary>
    bool[] isEnoughtPower = new bool[7];
    bool[] isEnoughtToBuyFighter = new bool[7];
    /// <summary>
    /// Buy badge for the fighter on show, from the last CheckToBuyFighter result.
    /// </summary>
    private void CheckTocanBuyFighter()
    {
        if (isEnoughtToBuyFighter[showing_player] == true)
        {
            NOTEBUYFIGHTER.gameObject.SetActive(true);
        }
        else
        {
            NOTEBUYFIGHTER.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Uses the Step flags from the last notification call; when neither is set, every badge is
    /// forced off.
    /// </summary>
    public void CheckToShowNote()
    {
        // Per-stat icons reflect only the fighter on show.
        if (Step1 == true || Step2 == true)
        {
            if (isEnoughtLimitLV[showing_player] == true)
            {
                ILIMIT.gameObject.SetActive(true);
            }
            else
            {
                ILIMIT.gameObject.SetActive(false);
            }

            if (isEnoughtPower[showing_player] == true)
            {
                IPOWER.gameObject.SetActive(true);
            }
            else
            {
                IPOWER.gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < 4;i++ )
            {
                NoteUpgrade[i].SetActive(false);
            } 
            ILIMIT.gameObject.SetActive(false);
            IPOWER.gameObject.SetActive(false);
        }

        CheckTocanBuyFighter();
    }
    /// <summary>
    /// Fills the power, limit-level and buy flags for all seven fighters, then recomputes the
    /// shared badges. The CheckTo methods also call notification inside their loops, but only this
    /// last call sees all seven results.
    /// </summary>
    public void CheckShowNoteUpgrade()
    {
        CheckToUpgradePower();

        CheckToUpgradeLimitLv();

        CheckToBuyFighter();

        notification();
    }

    /// <summary>
    /// Flags unowned fighters whose level gate is met and whose gold or gem covers priceGold. Owned
    /// fighters and those still below the gate keep whatever value the array held.
    /// </summary>
    private void CheckToBuyFighter()
    {
        int[] pricebyCoin = new int[7];
        for (int i = 0; i < 7; i++)
        {
            if (PlayerPrefs.GetInt("damua" + i) == 0)
            {
                pricebyCoin[i] = strength_player[i].priceGold;
                // Same gate as BuyByGold: (i-2)*4.
                if (PlayerPrefs.GetInt("level_name") >= (i - 2) * 4)
                {
                    if (strength_player[i].isBuyByGem == false)
                    {
                        // thuc hien mua
                        if (PlayerPrefs.GetInt("gold") >= pricebyCoin[i])
                        {
                            isEnoughtToBuyFighter[i] = true;
                        }

                        else
                        {
                            isEnoughtToBuyFighter[i] = false;
                        }
                    }

                    else
                    {
                        // thuc hien gem
                        if (PlayerPrefs.GetInt("gem") >= pricebyCoin[i])
                        {
                            isEnoughtToBuyFighter[i] = true;
                        }
                        else
                        {
                            isEnoughtToBuyFighter[i] = false;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Repeats Upgrade_limitlv's level gate, price lookup and currency choice for each owned
    /// fighter without buying anything.
    /// </summary>
    void CheckToUpgradeLimitLv()
    {
        int[] levelToProceed = new int[7];

        int[] pricebyCoin = new int[7];


        for (int i = 0; i < 7; i++)
        {
            // Only owned fighters can be upgraded; unowned ones get false.
            if (PlayerPrefs.GetInt("damua" + i) == 1)
            {
                // At the max level there is nothing left to afford, so the flag is set to false.
                if (PlayerPrefs.GetInt("limitlv" + i) < strength_player[i].max_LimitLv)
                {
                    // Reached only below max, so the index stays within the price array.
                    int nostrengthShop = PlayerPrefs.GetInt("limitlv" + i) - 10;
                    pricebyCoin[i] = strength_player[i].price_limitlv[nostrengthShop];
                    // Same level formula as Upgrade_limitlv: first level plus 3 per step taken.
                    levelToProceed[i] = strength_player[i].fistLvUpgradeLvMax +
                                        (PlayerPrefs.GetInt("limitlv" + i) - 10) * 3;
                    if (PlayerPrefs.GetInt("level_name") >= levelToProceed[i])
                    {
                        // Limitlv co the mua bang coin hoac gem
                        if (strength_player[i].isGemprice_limitlv[(nostrengthShop)] == false)
                        {

                            // thuc hien mua
                            if (PlayerPrefs.GetInt("gold") >= pricebyCoin[i])
                            {
                                isEnoughtLimitLV[i] = true;
                            }
                            else
                            {
                                isEnoughtLimitLV[i] = false;
                            }


                        }

                        else
                        {
                            // thuc hien gem
                            if (PlayerPrefs.GetInt("gem") >= pricebyCoin[i])
                            {
                                isEnoughtLimitLV[i] = true;
                            }
                            else
                            {
                                isEnoughtLimitLV[i] = false;
                            }
                        }
                        // Updates the shared badges after each fighter is checked.
                        notification();
                    }// chua hoan thanh
                    else
                    {
                        isEnoughtLimitLV[i] = false;
                        notification();
                    }
                }
                else
                {
                    isEnoughtLimitLV[i] = false;
                }


            }
            else
            {
                isEnoughtLimitLV[i] = false;
                notification();
            }

        }
    }
    /// <summary>
    /// Power version of CheckToUpgradeLimitLv, using the power keys, prices and the
    /// 2-levels-per-step gate.
    /// </summary>
    void CheckToUpgradePower()
    {
        int[] levelToProceed = new int[7];
        int[] pricebyCoin = new int[7];


        for (int i = 0; i < 7; i++)
        {
            if (PlayerPrefs.GetInt("damua" + i) == 1)
            {
                // At max power nothing more can be bought, so the flag is false.
                if (PlayerPrefs.GetInt("power" + i) < strength_player[i].max_power)
                {
                    int nostrengthShop = PlayerPrefs.GetInt("power" + i) - 10;
                    pricebyCoin[i] = strength_player[i].price_power[nostrengthShop];
                    levelToProceed[i] = strength_player[i].firstLvUpgradePower +
                                        (PlayerPrefs.GetInt("power" + i) - 10) * 2;
                    // power co the mua bang coin hoac gem
                    if (PlayerPrefs.GetInt("level_name") >= levelToProceed[i])
                    {
                        if (strength_player[i].isGemPrice_power[(nostrengthShop)] == false)
                        {

                            // thuc hien mua
                            if (PlayerPrefs.GetInt("gold") >= pricebyCoin[i])
                            {
                                isEnoughtPower[i] = true;
                            }
                            else
                            {
                                isEnoughtPower[i] = false;
                            }


                        }

                        else
                        {
                            // thuc hien gem
                            if (PlayerPrefs.GetInt("gem") >= pricebyCoin[i])
                            {
                                isEnoughtPower[i] = true;
                            }
                            else
                            {
                                isEnoughtPower[i] = false;
                            }
                        }

                        notification();
                    }// chua hoan thanh
                    else
                    {
                        isEnoughtPower[i] = false;
                        notification();
                    }
                }
                else
                {
                    isEnoughtPower[i] = false;
                }


            }
            else
            {
                isEnoughtPower[i] = false;
                notification();
            }

        }
    }

    // Gold dailyGift
    public void Set_gold_daily()
    {
        // The gift calendar starts only after the first campaign level is passed.
        if (PlayerPrefs.GetInt("level_name") > 0)
        {
            // First time: shows the gift, blinks slot 0, sets "landau" as the first-session mark
            // and stores today's date as a string.
            if (PlayerPrefs.HasKey("begindaily") == false)
            {
                DailyGift.gameObject.SetActive(true);
                dailyGiftxuathien.Play();
                Nhapnhay(0);
                // "landau" lets OnApplicationQuit tell a first, unclaimed session apart from a
                // later one.
                PlayerPrefs.SetInt("landau", 1);
                PlayerPrefs.SetString("begindaily", UnbiasedTime.Instance.Now().Date.ToString());
            }
            else
            {
                // On later starts the first-session mark is removed.
                PlayerPrefs.GetString("begindaily");
                PlayerPrefs.DeleteKey("landau");
            }
            // khi pass ngay moi
            if (UnbiasedTime.Instance.Now().Date.ToString() != PlayerPrefs.GetString("begindaily"))
            {
                // Dates are compared as strings, so any date change moves the calendar one slot,
                // however many days passed. Slot 27 wraps to 0; e.g. countday 27 becomes 28, then
                // 0.
                PlayerPrefs.SetString("begindaily", UnbiasedTime.Instance.Now().Date.ToString());
                PlayerPrefs.SetInt("countday", PlayerPrefs.GetInt("countday") + 1);

                // Keeps countday within 0..27, the slots cached in Awake.
                if (PlayerPrefs.GetInt("countday") == 28)
                {
                    PlayerPrefs.SetInt("countday", 0);
                }
                DailyGift.gameObject.SetActive(true);
                dailyGiftxuathien.Play();
                Nhapnhay(PlayerPrefs.GetInt("countday"));

                // A new day also resets the daily task claims and progress counters.
                PlayerPrefs.SetInt("comq1", 0);
                PlayerPrefs.SetInt("comq2", 0);
                PlayerPrefs.SetInt("comq3", 0);
                PlayerPrefs.SetInt("gold_daily_quest1", 0);
                PlayerPrefs.SetInt("gold_daily_quest2", 0);
            }
        }


        // Seeded with yesterday's date so the ad buttons show on the first run.
        if (PlayerPrefs.HasKey("xemquangcao") == false)
        {
            PlayerPrefs.SetString("xemquangcao", UnbiasedTime.Instance.Now().Date.AddDays(-1).ToString());
        }
        else
        {
            PlayerPrefs.GetString("xemquangcao");
        }
        // Ad buttons come back on any date other than the one saved when an ad was last watched.
        if (UnbiasedTime.Instance.Now().Date.ToString() != PlayerPrefs.GetString("xemquangcao"))
        {
            videoAds1.gameObject.SetActive(true);
            videoAds2.gameObject.SetActive(true);
        }

    }


    /// <summary>
    /// An open gift panel at quit means the gift was not claimed, so the day's advance is undone
    /// and the same slot is offered again next time.
    /// </summary>
    private void OnApplicationQuit()
    {
        if (DailyGift.gameObject.activeSelf)
        {
            // First-session case: both keys are deleted, so the next start runs the first-time
            // path again.
            if (PlayerPrefs.HasKey("landau"))
            {
                PlayerPrefs.DeleteKey("begindaily");
                PlayerPrefs.DeleteKey("countday");
            }
            else
            {
                // Later case: the saved date goes back one day and the slot back one, so the next
                // start moves forward to the same slot; e.g. 0 becomes -1 here, wraps to 27, and
                // the next start turns 27 into 28 and then 0.
                PlayerPrefs.SetString("begindaily", UnbiasedTime.Instance.Now().Date.AddDays(-1).ToString());
                PlayerPrefs.SetInt("countday", PlayerPrefs.GetInt("countday") - 1);
                if (PlayerPrefs.GetInt("countday") == -1)
                {
                    PlayerPrefs.SetInt("countday", 27);
                }
            }
        }

    }

    /// <summary>
    /// Slots before the given day are shown as red and dark, which marks them as already collected.
    /// The current slot gets only its red image, and it is then blinked. The parameter must be
    /// between 0 and 27, or image_red[day] is out of range.
    /// </summary>
    void Nhapnhay(int day)
    {
        for (int i = 0; i < 28; i++)
        {
            image_red[i].gameObject.SetActive(false);

        }
        for (int i = 0; i < day; i++)
        {
            image_red[i].gameObject.SetActive(true);
            image_dark[i].gameObject.SetActive(true);

        }
        image_red[day].gameObject.SetActive(true);
        // Calls TrungGianDaily every 0.4 s, blinking the slot for the stored "countday";
        // Disable_Daily stops it.
        InvokeRepeating("TrungGianDaily", 0, 0.4f);
    }

    /// <summary>
    /// One blink cycle: hidden 0.2 s, then shown for 0.2 s, matching the 0.4 s repeat.
    /// </summary>
    IEnumerator Repeat(GameObject slot)
    {

        slot.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        slot.SetActive(true);
        yield return new WaitForSeconds(0.2f);


    }
    /// <summary>
    /// Reads countday on each tick, so the blinking slot follows the stored day.
    /// </summary>
    void TrungGianDaily()
    {
        StartCoroutine(Repeat(image_red[PlayerPrefs.GetInt("countday")]));
    }



    /// <summary>
    /// Saves today's date so the ad buttons stay hidden until the date changes.
    /// </summary>
    public void Dasudungquangcao()
    {
        PlayerPrefs.SetString("xemquangcao", UnbiasedTime.Instance.Now().Date.ToString());
        videoAds1.gameObject.SetActive(false);
        videoAds2.gameObject.SetActive(false);
    }

    // thuat toan phan thuong daily-gift
    public void Disable_Daily()
    {

        // Grants the current slot, stops the blinking and logs the day counted from 1; the panel
        // closes after 2 s.
        Congtien_congitem(PlayerPrefs.GetInt("countday"));
        // Must match the method name given to InvokeRepeating in Nhapnhay.
        CancelInvoke("TrungGianDaily");
        // Logged as day 1 to 28 rather than slot 0 to 27.
        CC_Interface.Current.LogDailyGift(PlayerPrefs.GetInt("countday") + 1);
        StartCoroutine(turn());
    }
    /// <summary>
    /// Closing the panel also means OnApplicationQuit no longer rolls the day back.
    /// </summary>
    IEnumerator turn()
    {
        dailyGiftthanhcong.Play();
        sound_gold.Play();
        yield return new WaitForSeconds(2f);
        DailyGift.gameObject.SetActive(false);
    }

    /// <summary>
    /// Gives the reward for day, a calendar slot from 0 to 27. Each slot adds two rewards to stored
    /// counters. The two strings name those rewards and match the keys the slot touches. Any other
    /// value of day adds nothing, but gold and gifts are still refreshed.
    /// </summary>
    void Congtien_congitem(int day)
    {

        // Holds the two reward names for the chosen day; no case writes more than two.
        string[] hieuungphanthuong = new string[2];
        switch (day)
        {
            // menu daily
            case 0:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
                PlayerPrefs.SetInt("Present" + 5, PlayerPrefs.GetInt("Present" + 5) + 3);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present5";
                break;
            case 1:
                PlayerPrefs.SetInt("Present" + 0, PlayerPrefs.GetInt("Present" + 0) + 3);
                PlayerPrefs.SetInt("Present" + 1, PlayerPrefs.GetInt("Present" + 1) + 1);
                hieuungphanthuong[0] = "present0";
                hieuungphanthuong[1] = "present1";
                break;
            case 2:
                PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 1);
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 500);
                hieuungphanthuong[0] = "normalBox";
                hieuungphanthuong[1] = "gold";
                break;
            case 3:
                PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 5);
                PlayerPrefs.SetInt("Present" + 6, PlayerPrefs.GetInt("Present" + 6) + 2);
                hieuungphanthuong[0] = "gem";
                hieuungphanthuong[1] = "present6";
                break;
            case 4:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
                PlayerPrefs.SetInt("Present" + 3, PlayerPrefs.GetInt("Present" + 3) + 2);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present3";
                break;
            case 5:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 500);
                PlayerPrefs.SetInt("Present" + 2, PlayerPrefs.GetInt("Present" + 2) + 1);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present2";
                break;
            case 6:
                PlayerPrefs.SetInt("Present" + 4, PlayerPrefs.GetInt("Present" + 4) + 1);
                PlayerPrefs.SetInt("Present" + 7, PlayerPrefs.GetInt("Present" + 7) + 2);
                hieuungphanthuong[0] = "present4";
                hieuungphanthuong[1] = "present7";
                break;
            case 7:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 3000);
                PlayerPrefs.SetInt("Present" + 6, PlayerPrefs.GetInt("Present" + 6) + 2);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present6";
                break;
            case 8:
                PlayerPrefs.SetInt("Present" + 0, PlayerPrefs.GetInt("Present" + 0) + 5);
                PlayerPrefs.SetInt("Present" + 7, PlayerPrefs.GetInt("Present" + 7) + 5);
                hieuungphanthuong[0] = "present0";
                hieuungphanthuong[1] = "present7";
                break;
            case 9:
                PlayerPrefs.SetInt("Present" + 3, PlayerPrefs.GetInt("Present" + 3) + 3);
                PlayerPrefs.SetInt("Present" + 8, PlayerPrefs.GetInt("Present" + 8) + 1);
                hieuungphanthuong[0] = "present3";
                hieuungphanthuong[1] = "present8";
                break;
            case 10:
                PlayerPrefs.SetInt("Present" + 1, PlayerPrefs.GetInt("Present" + 1) + 2);
                PlayerPrefs.SetInt("Present" + 9, PlayerPrefs.GetInt("Present" + 9) + 1);
                hieuungphanthuong[0] = "present1";
                hieuungphanthuong[1] = "present9";
                break;
            case 11:
                PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 10);
                PlayerPrefs.SetInt("Present" + 5, PlayerPrefs.GetInt("Present" + 5) + 6);
                hieuungphanthuong[0] = "gem";
                hieuungphanthuong[1] = "present5";
                break;
            case 12:
                PlayerPrefs.SetInt("Present" + 10, PlayerPrefs.GetInt("Present" + 10) + 1);
                PlayerPrefs.SetInt("Present" + 4, PlayerPrefs.GetInt("Present" + 4) + 1);
                hieuungphanthuong[0] = "present10";
                hieuungphanthuong[1] = "present4";
                break;
            case 13:
                PlayerPrefs.SetInt("CountEpicBox", PlayerPrefs.GetInt("CountEpicBox") + 1);
                PlayerPrefs.SetInt("Present" + 2, PlayerPrefs.GetInt("Present" + 2) + 1);
                hieuungphanthuong[0] = "epicBox";
                hieuungphanthuong[1] = "present2";
                break;
            case 14:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 5000);
                PlayerPrefs.SetInt("Present" + 8, PlayerPrefs.GetInt("Present" + 8) + 2);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present8";
                break;
            case 15:
                PlayerPrefs.SetInt("Present" + 1, PlayerPrefs.GetInt("Present" + 1) + 3);
                PlayerPrefs.SetInt("Present" + 6, PlayerPrefs.GetInt("Present" + 6) + 5);
                hieuungphanthuong[0] = "present1";
                hieuungphanthuong[1] = "present6";
                break;
            case 16:
                PlayerPrefs.SetInt("Present" + 1, PlayerPrefs.GetInt("Present" + 1) + 3);
                // pha dao may bay tier 2
                PlayerPrefs.SetInt("type2", PlayerPrefs.GetInt("type2") + 1);
                hieuungphanthuong[0] = "present1";
                hieuungphanthuong[1] = "type2";
                break;
            case 17:
                PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 2);
                PlayerPrefs.SetInt("Present" + 3, PlayerPrefs.GetInt("Present" + 3) + 2);
                hieuungphanthuong[0] = "normalBox";
                hieuungphanthuong[1] = "present3";
                break;
            case 18:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 3000);
                PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 15);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "gem";
                break;
            case 19:
                PlayerPrefs.SetInt("Present" + 2, PlayerPrefs.GetInt("Present" + 2) + 1);
                PlayerPrefs.SetInt("Present" + 9, PlayerPrefs.GetInt("Present" + 9) + 1);
                hieuungphanthuong[0] = "present2";
                hieuungphanthuong[1] = "present9";
                break;
            case 20:
                PlayerPrefs.SetInt("Present" + 10, PlayerPrefs.GetInt("Present" + 10) + 2);
                PlayerPrefs.SetInt("Present" + 4, PlayerPrefs.GetInt("Present" + 4) + 1);
                hieuungphanthuong[0] = "present10";
                hieuungphanthuong[1] = "present4";
                break;
            case 21:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 10000);
                PlayerPrefs.SetInt("Present" + 9, PlayerPrefs.GetInt("Present" + 9) + 3);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "present9";
                break;
            case 22:
                // type 4
                PlayerPrefs.SetInt("type4", PlayerPrefs.GetInt("type4") + 1);
                PlayerPrefs.SetInt("Present" + 8, PlayerPrefs.GetInt("Present" + 8) + 3);
                hieuungphanthuong[0] = "type4";
                hieuungphanthuong[1] = "present8";
                break;
            case 23:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 5000);
                PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 20);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "gem";
                break;
            case 24:
                PlayerPrefs.SetInt("Present" + 10, PlayerPrefs.GetInt("Present" + 10) + 2);
                PlayerPrefs.SetInt("Present" + 3, PlayerPrefs.GetInt("Present" + 3) + 3);
                hieuungphanthuong[0] = "present10";
                hieuungphanthuong[1] = "present3";
                break;
            case 25:
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 7000);
                PlayerPrefs.SetInt("CountEpicBox", PlayerPrefs.GetInt("CountEpicBox") + 1);
                hieuungphanthuong[0] = "gold";
                hieuungphanthuong[1] = "epicBox";
                break;
            case 26:
                PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 10);
                PlayerPrefs.SetInt("Present" + 4, PlayerPrefs.GetInt("Present" + 4) + 1);
                hieuungphanthuong[0] = "gem";
                hieuungphanthuong[1] = "present4";
                break;
            case 27:
                // type 6
                PlayerPrefs.SetInt("type6", PlayerPrefs.GetInt("type6") + 1);
                PlayerPrefs.SetInt("Present" + 2, PlayerPrefs.GetInt("Present" + 2) + 1);
                hieuungphanthuong[0] = "type6";
                hieuungphanthuong[1] = "present2";
                break;


        }
        // Runs for every day value, so gold and item displays are refreshed after any grant.
        Done_GameController.Current.UpdateGold();
        Done_GameController.Current.Updatequa();
    }

    // mo luckybox
    public void UpdateLuckyBox()
    {
        // First run grants one free normal box and no epic box.
        if (PlayerPrefs.HasKey("CountNormalBox") == false)
        {
            PlayerPrefs.SetInt("CountNormalBox", 1);
        }
        if (PlayerPrefs.HasKey("CountEpicBox") == false)
        {
            PlayerPrefs.SetInt("CountEpicBox", 0);
        }
        // A free-box button shows only when its count is above 0, labelled with "+" and the count.
        if (PlayerPrefs.GetInt("CountNormalBox") > 0)
        {
            Free1.gameObject.SetActive(true);
            Sl1.text = "+" + PlayerPrefs.GetInt("CountNormalBox").ToString();
        }
        else
        {
            Free1.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("CountEpicBox") > 0)
        {
            Free2.gameObject.SetActive(true);
            Sl2.text = "+" + PlayerPrefs.GetInt("CountEpicBox").ToString();
        }
        else
        {
            Free2.gameObject.SetActive(false);
        }
    }

    // daily task

    public Text Sl1, Sl2;
    /// <summary>
    /// Free-box buttons toggled by UpdateLuckyBox.
    /// </summary>
    public Button Free1, Free2;
    public GameObject DailyTask;
    public GameObject BT1, BT2, BT3;
    /// <summary>
    /// First-clear bonus markers for the easy, medium and hard boss rewards, toggled by Isstart.
    /// </summary>
    public GameObject[] FirstBonus = new GameObject[3];
    /// <summary>
    /// Opens the daily task panel and draws progress; SetQuest then redraws it and applies the
    /// claimed states.
    /// </summary>
    public void Quest()
    {
        DailyTask.gameObject.SetActive(true);
        Q1();
        Q2();
        // The combined reward's claim button (child 2, child 0) appears only when both quest
        // targets are reached, as marked by Q1 and Q2.
        if (BT3.transform.GetChild(0).GetChild(0).gameObject.activeSelf &&
         BT3.transform.GetChild(1).GetChild(0).gameObject.activeSelf)
        {
            BT3.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
        }
        // A quest claimed today keeps its claim button off.
        SetQuest();
    }
    /// <summary>
    /// Draws the progress of both quests, then hides claim buttons for anything already claimed
    /// today. This must come after Q1 and Q2, because they turn the claim buttons back on once a
    /// target is reached.
    /// </summary>
    public void SetQuest()
    {
        Q1();
        Q2();
        if (BT3.transform.GetChild(0).GetChild(0).gameObject.activeSelf &&
         BT3.transform.GetChild(1).GetChild(0).gameObject.activeSelf)
        {
            BT3.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
        }
        // question 1

        if (PlayerPrefs.GetInt("comq1") == 1)
        {

            // Claimed: child 6 is shown and the claim button (child 2) hidden.
            BT1.transform.GetChild(6).gameObject.SetActive(true);
            BT1.transform.GetChild(2).gameObject.SetActive(false);

        }
        else
        {
            BT1.transform.GetChild(6).gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("comq2") == 1)
        {

            BT2.transform.GetChild(6).gameObject.SetActive(true);
            BT2.transform.GetChild(2).gameObject.SetActive(false);

        }
        else
        {
            BT2.transform.GetChild(6).gameObject.SetActive(false);
        }


        // The combined task keeps its own done mark (child 5) and claim button (child 2, child 0).
        if (PlayerPrefs.GetInt("comq3") == 1)
        {

            BT3.transform.GetChild(5).gameObject.SetActive(true);
            BT3.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);

        }
        else
        {
            BT3.transform.GetChild(5).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Quest 1 progress is "gold_daily_quest1" against a target of 1000: e.g. 250 fills 0.25 of the
    /// bar and the label shows about 25%.
    /// </summary>
    void Q1()
    {

        // At or above the target the bar is full, the claim button shows and BT3's first step is
        // marked.
        if (PlayerPrefs.GetInt("gold_daily_quest1") >= 1000)
        {
            BT1.transform.GetChild(0).GetChild(0).GetComponent<Image>().fillAmount = 1f;
            BT1.transform.GetChild(2).gameObject.SetActive(true);
            BT1.transform.GetChild(3).GetComponent<Text>().text = "100%";
            BT3.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            // Below the target the bar is scaled by 0.001 and the claim button stays hidden.
            float fill = PlayerPrefs.GetInt("gold_daily_quest1") * 0.001f;
            BT1.transform.GetChild(0).GetChild(0).GetComponent<Image>().fillAmount = fill;
            BT1.transform.GetChild(2).gameObject.SetActive(false);
            BT1.transform.GetChild(3).GetComponent<Text>().text = (fill * 100).ToString("G7") + "%";
        }

    }
    /// <summary>
    /// Same as Q1 for "gold_daily_quest2", marking BT3's second step.
    /// </summary>
    void Q2()
    {
        if (PlayerPrefs.GetInt("gold_daily_quest2") >= 1000)
        {
            BT2.transform.GetChild(0).GetChild(0).GetComponent<Image>().fillAmount = 1f;
            BT2.transform.GetChild(2).gameObject.SetActive(true);
            BT2.transform.GetChild(3).GetComponent<Text>().text = "100%";
            BT3.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            float fill = PlayerPrefs.GetInt("gold_daily_quest2") * 0.001f;
            BT2.transform.GetChild(0).GetChild(0).GetComponent<Image>().fillAmount = fill;
            BT2.transform.GetChild(2).gameObject.SetActive(false);
            BT2.transform.GetChild(3).GetComponent<Text>().text = (fill * 100).ToString("G7") + "%";

        }
    }

    /// <summary>
    /// Claims quest 1: shows the done state, adds 1000 gold, plays the reward effect, refreshes the
    /// red-dot check and gold, then stores "comq1" so SetQuest keeps it claimed.
    /// </summary>
    public void ComQ1()
    {
        dailyTaskthanhcong.Play();
        BT1.transform.GetChild(4).gameObject.SetActive(true);
        BT1.transform.GetChild(2).gameObject.SetActive(false);
        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
        string[] hieuung = new string[1];
        int[] soluong = new int[1];
        hieuung[0] = "gold";
        soluong[0] = 1000;
        // The names and amounts arrays are parallel: entry k of one goes with entry k of the
        // other.
        Done_GameController.Current.JalnolioUngNhanTien(hieuung, soluong);
        CheckChamDo.Current.CheckChamDo2();
        Done_GameController.Current.UpdateGold();
        // Set last; until the next day reset this keeps the claim button off in SetQuest.
        PlayerPrefs.SetInt("comq1", 1);
    }
    public void ComQ2()
    {
        dailyTaskthanhcong.Play();
        BT2.transform.GetChild(4).gameObject.SetActive(true);
        BT2.transform.GetChild(2).gameObject.SetActive(false);
        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
        string[] hieuung = new string[1];
        int[] soluong = new int[1];
        hieuung[0] = "gold";
        soluong[0] = 1000;
        Done_GameController.Current.JalnolioUngNhanTien(hieuung, soluong);
        CheckChamDo.Current.CheckChamDo2();
        Done_GameController.Current.UpdateGold();
        PlayerPrefs.SetInt("comq2", 1);
    }
    /// <summary>
    /// Claims the combined task: 1000 gold and 3 gem, shown as two paired effect entries.
    /// </summary>
    public void ComQ3()
    {
        dailyTaskthanhcong.Play();
        BT3.transform.GetChild(5).gameObject.SetActive(true);
        BT3.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
        PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 3);
        string[] hieuung = new string[2];
        int[] soluong = new int[2];
        hieuung[0] = "gold";
        hieuung[1] = "gem";
        soluong[0] = 1000;
        soluong[1] = 3;
        Done_GameController.Current.JalnolioUngNhanTien(hieuung, soluong);
        CheckChamDo.Current.CheckChamDo2();
        Done_GameController.Current.UpdateGold();
        PlayerPrefs.SetInt("comq3", 1);
    }

    // test //

    public void HackDailyTask(int a)
    {
        // 1 clears the task claims and progress the same way a new day does; 2 and 3 put quest 1
        // or 2 straight at its 1000 target. Other values do nothing.
        switch (a)
        {
            case 1:
                PlayerPrefs.SetInt("comq1", 0);
                PlayerPrefs.SetInt("comq2", 0);
                PlayerPrefs.SetInt("comq3", 0);
                PlayerPrefs.SetInt("gold_daily_quest1", 0);
                PlayerPrefs.SetInt("gold_daily_quest2", 0);
                break;
            case 2:
                PlayerPrefs.SetInt("gold_daily_quest1", 1000);
                break;
            case 3:
                PlayerPrefs.SetInt("gold_daily_quest2", 1000);
                break;
        }
    }

    /// <summary>
    /// Puts every fighter back at level 10 for both stats and resets ownership to the defaults
    /// SetSpace_buy seeds: 0 to 2 owned, 3 to 6 not.
    /// </summary>
    public void HackResetLevel_Player()
    {
        for (int i = 0; i < strength_player.Length; i++)
        {
            PlayerPrefs.SetInt("limitlv" + i, 10);
            PlayerPrefs.SetInt("power" + i, 10);
        }
        // Overwrites existing values, unlike SetSpace_buy.
        for (int i = 3; i < 7; i++)
        {
            PlayerPrefs.SetInt("damua" + i, 0);
        }
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetInt("damua" + i, 1);
        }
    }

    // set space
    void SetSpace_buy()
    {
        // Writes only keys that do not exist yet: stats at 10, fighters 0 to 2 owned and 3 to 6
        // unowned. Existing progress is kept.
        for (int i = 0; i < strength_player.Length; i++)
        {
            if (PlayerPrefs.HasKey("limitlv" + i))
            {
                PlayerPrefs.GetInt("limitlv" + i);

            }
            else
            {
                PlayerPrefs.SetInt("limitlv" + i, 10);
            }

            if (PlayerPrefs.HasKey("power" + i))
            {
                PlayerPrefs.GetInt("power" + i);

            }
            else
            {
                PlayerPrefs.SetInt("power" + i, 10);
            }
        }

        // Fighters 3 to 6 start unowned.
        for (int i = 3; i < 7; i++)
        {
            if (PlayerPrefs.HasKey("damua" + i))
            {
                PlayerPrefs.GetInt("damua" + i);

            }
            else
            {
                PlayerPrefs.SetInt("damua" + i, 0);
            }
        }

        for (int i = 0; i < 3; i++)
        {
            if (PlayerPrefs.HasKey("damua" + i))
            {
                PlayerPrefs.GetInt("damua" + i);

            }
            else
            {
                PlayerPrefs.SetInt("damua" + i, 1);
            }
        }

    }


    /// <summary>
    /// Zeroes "Q"+i and "LVQ"+i for i from 0 to 8.
    /// </summary>
    public void Hack_ResetMainQuest()
    {
        for (int i = 0; i < 9; i++)
        {
            PlayerPrefs.SetInt("Q" + i, 0);
            PlayerPrefs.SetInt("LVQ" + i, 0);
        }
    }



    /// <summary>
    /// Coin-shop root; its groups and tab buttons are switched by Press_three_btn.
    /// </summary>
    public GameObject Coin_Shop;
    /// <summary>
    /// Content groups of the coin shop, one per tab.
    /// </summary>
    public GameObject[] threeGroupCoinShop = new GameObject[3];
    public GameObject groupBtnCoinShop;
    /// <summary>
    /// group picks which coin-shop group and tab marker are shown. All others are hidden
    /// first.
    /// </summary>
    public void Press_three_btn(int group)
    {
        if (click != null)
        {
            click.Play();

        }
        for (int i = 0; i < 4; i++)
        {
            threeGroupCoinShop[i].SetActive(false);
            groupBtnCoinShop.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
        }
        threeGroupCoinShop[group].SetActive(true);
        groupBtnCoinShop.transform.GetChild(group).GetChild(0).gameObject.SetActive(true);

    }


    public GameObject ImageOflike;
    public GameObject ImageOflikepage;
    /// <summary>
    /// One-time like reward of 40 gold, guarded by the "dalike" key; Like then hides the like image
    /// once the key is 1.
    /// </summary>
    public void Dalike()
    {
        // Any stored value blocks a second reward.
        if (!PlayerPrefs.HasKey("dalike"))
        {
            // The coin sound comes 1 s later through Soundgold.
            Invoke("Soundgold", 1f);
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 40);
            int[] soluong = new int[1];
            soluong[0] = 40;
            string[] hieuung = new string[1];
            hieuung[0] = "gold";
            Done_GameController.Current.JalnolioUngNhanTien(hieuung, soluong);
            Done_GameController.Current.UpdateGold();
            PlayerPrefs.SetInt("dalike", 1);
        }
        Like();
    }

    /// <summary>
    /// One-time page reward of 500 gold guarded by "dalikepage"; the page image is hidden right
    /// away.
    /// </summary>
    public void LikeDienDan()
    {
        if (!PlayerPrefs.HasKey("dalikepage"))
        {
            Invoke("Soundgold", 1f);
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 500);
            int[] soluong = new int[1];
            soluong[0] = 500;
            string[] hieuung = new string[1];
            hieuung[0] = "gold";
            Done_GameController.Current.JalnolioUngNhanTien(hieuung, soluong);
            Done_GameController.Current.UpdateGold();
            PlayerPrefs.SetInt("dalikepage", 1);
            // Hidden here directly, as DalikeDienDan runs only in Awake.
            ImageOflikepage.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Awake-time check: the page image shows until the page reward has been claimed.
    /// </summary>
    void DalikeDienDan()
    {
        if (PlayerPrefs.GetInt("dalikepage") == 1)
        {
            ImageOflikepage.gameObject.SetActive(false);
        }
        else
        {
            // hien len
            ImageOflikepage.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Target of the delayed Invoke calls in the like rewards.
    /// </summary>
    void Soundgold()
    {
        sound_gold.Play();
    }

    /// <summary>
    /// The like image shows until "dalike" is 1.
    /// </summary>
    void Like()
    {
        if (PlayerPrefs.GetInt("dalike") == 1)
        {
            ImageOflike.gameObject.SetActive(false);
        }
        else
        {
            // hien len
            ImageOflike.gameObject.SetActive(true);
        }
    }
}
