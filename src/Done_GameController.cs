using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// Most references below are wired in the Inspector, and the methods index them without null
/// checks. Arrays such as nguyhiemObj, play, groupenemy and the item button arrays must therefore
/// hold at least as many entries as the fixed loops that walk them (5, 7, 5 and 11).
/// </summary>
public class Done_GameController : MonoBehaviour {
	/// <summary>
	/// 0-based index of the chosen level. luachontenman sets it to the level code minus one, so
	/// code 7 gives 6, which is shown as "LEVEL 7". It indexes countWaveEachLV, infomationlevel,
	/// the "highscore" keys and the reward formulas.
	/// </summary>
	public int mandangchon;
	/// <summary>
	/// Warning objects blinked by NGUYHIEM. Default_State switches off indexes 0 to 4, so at least
	/// five are needed.
	/// </summary>
	public GameObject [] nguyhiemObj;
	/// <summary>
	/// Parent of the instantiated level. Disable_levelmap destroys only its child 0, so the code
	/// expects one level under it at a time.
	/// </summary>
	public GameObject parent_of_level_map;
	/// <summary>
	/// Set in Awake to the first instance; any later instance destroys its own GameObject.
	/// </summary>
	public static Done_GameController Current;
	/// <summary>
	/// Remaining enemies in the current wave as TruEnemy sees them. Each kill lowers it, and
	/// reaching 0 or below advances the wave. Update watches for exactly 1 to catch a last enemy
	/// that wanders off.
	/// </summary>
	public int soLuongEnemy;
	/// <summary>
	/// 1-based number of the current wave. TruEnemy, HackDestroy and CheckExceptionNotNextWave read
	/// wave root number soJalnolioWave - 1 under Lv, so 0 here would index child -1.
	/// </summary>
	public int soJalnolioWave;
	public float ScaleAllEnemy = 0.8f;
	/// <summary>
	/// One spawn layout. SetSkinToEnemy copies xepmau[TypeOfWave].CachXepEnemy into a spawner's
	/// instan, and entry 0 is never read because type 0 keeps the prefab layout.
	/// </summary>
	[System.Serializable]
	public class XEP{
		public Point_Instantiate[] CachXepEnemy;
	}
	public XEP[]xepmau;
	/// <summary>
	/// Raised by one in each UpdateRound. When an Endless run ends, Wait_for_defeat uses it as the
	/// number of waves reached, for both the coin reward and the stored highest wave.
	/// </summary>
	public int sohieuROUND;
	/// <summary>
	/// Shows soLuongEnemy after every counted kill.
	/// </summary>
	public Text HackDeBug;
	public GameObject atomBoom;
	/// <summary>
	/// AddScore checks satvun, Enemy_Die and thienthach_die for null before playing; the others are
	/// played without a check.
	/// </summary>
	public AudioSource GemBossEndLess, Enemy_Die, P_or_B, hoisinh_sound, player_die, coins, victory, defeat, thienthach_die, nomanh,nosieumanh,openDoor,killBOSS,fly,satvun,warning;
	/// <summary>
	/// Chooses the boss path in TruEnemy, hienthiVictory, TuChoiHoiSinh, the revive methods and
	/// CheckIsBoss. Default_State and every wave builder set it to false.
	/// </summary>
	public bool isplaywithBoss;
	/// <summary>
	/// Summed by AddScore and zeroed by HomeBtn, Replay_this_level, Next_Level and NextLevel_BOSS.
	/// On a campaign victory it is added to the time bonus to make the total.
	/// </summary>
	[HideInInspector]
	public int score;
	/// <summary>
	/// Spare lives. Default_State leaves it at 2, and each hoisinh takes one. When hoisinh leaves
	/// it at 0 the run ends, and Time_On_Level stops counting once it reaches 0.
	/// </summary>
	[HideInInspector]
	public int mang;
	public GameObject Campaign;
	public GameObject nentrong;
	public GameObject showPow;
	public GameObject player;
	/// <summary>
	/// Current plane type, 0 to 6. It picks the play[] image, the gun script in Addition_Bullet and
	/// OnPow, and the "limitlv" key that caps dan.
	/// </summary>
	public int loaibaybay;
	/// <summary>
	/// Bullet level of the current plane. Addition_Bullet clamps it to the range 1 to PlayerPrefs
	/// "limitlv" + loaibaybay, and Updatedan shows "max" at the cap.
	/// </summary>
	public int dan;
	public GameObject pausepanel;
	public GameObject GameOverPanel;
	public GameObject VictoryPanel;
	public GameObject GamOverPanel_Boss;
	public GameObject VictoryPanel_Boss;
	public GameObject Result;
	public GameObject coin_total;
	public Text _scoreText, _endScoreText, _mang, _dan, level,gold,level1, Level_boss, dan_boss,time_total_boss,time_total_boss_vic,scoreVictory,high_score,high_score_loss,time_text, time_text_boss,time_total, time_total_lost,bonus_victory,total_victory,total_defeat,coin_lost,HighWave,giaItemText,sowave,rewards;
	/// <summary>
	/// Gold price of one unit of present sothutuqua, set by Price_of_present before every price
	/// check.
	/// </summary>
	private int Price;
	public GameObject panel_buy_plane;
	/// <summary>
	/// Second set of present count labels, kept equal to soluongqua by Updatequa.
	/// </summary>
	public Text[] soluongqua2;
	/// <summary>
	/// Gun scripts by plane type: 0 game1_1, 1 game2, 2 game3, 3 game3_1, 4 game5, 5 game6, 6
	/// game7. The field game is used for vodich on victory and respawn, and HomeBtn cancels its
	/// "bat" invoke.
	/// </summary>
	public Done_DestroyByContact1 game;
	public Shoot_Player1_1 game1_1;
	public Shoot_Player2 game2;
	public Shoot_Player3 game3;
	public Shoot_Player4 game4;
	public Shoot_Player5 game5;
	public Shoot_Player6 game6;
	public Shoot_Player7 game7;
	public Shoot_Player4 game3_1;
	/// <summary>
	/// power is true while the timed power mode runs. In that mode Addition_Bullet only raises dan
	/// and leaves the running power fire alone.
	/// </summary>
	public bool power, kiemsoat;
	public GameObject Powbtn, Powshow, Tenluabtn, tenluashow, Khien, khienshow, phatno;
	public UIcontroler UIcontrol;
	public GameObject Dark_ground_ingame;
	/// <summary>
	/// True while a run is live. TruEnemy, Addition_Bullet, Update's stall check and
	/// OnApplicationPause all do nothing while it is false, so kills made while the shop or a menu
	/// is open are not counted.
	/// </summary>
	bool Game_state = false;
	/// <summary>
	/// Set to true when the app goes to the background during a run and the game pauses itself.
	/// </summary>
	public bool hasfocus=false;
	#region QuaBat
	public GameObject HieuungTien;
	public Sprite gol, gems, nomarlBox, epicBox, present0, present1, present2, present3, present4, present5,present6, present7, present8, present9, present10, skin2, skin4, skin6;
	#region PlayIt
	public JalnolioUngNhanQua hieuung;
	public GameObject CumAnhJalnolioUng2; // cụm ảnh nhỏ
	/// <summary>
	/// True from ThucHienDemGiay or batdauchoi until DemGiayRaQua has waited SoGiayDemDeRaQua
	/// seconds.
	/// </summary>
	public bool isDangRaQua=false;
	/// <summary>
	/// Handle of the countdown started by ThucHienDemGiay, kept so a restart can stop the earlier
	/// one.
	/// </summary>
	Coroutine DemGiay;
	public GameObject CumAnhJalnolioUng, PanelBuyThanhCong, ButTonOk; // cụm ảnh to
	Sprite sprite;
	/// <summary>
	/// Seconds the flag above stays on. luachontenman overwrites it: listSecondsCount[a - 1] for
	/// campaign codes, 3 for Endless and 1 for code 301.
	/// </summary>
	public float SoGiayDemDeRaQua = 4f;
	#endregion
	#endregion
	#region EverPlay
	[Header("EfectGemBoss")]
	public GameObject GemEfect;
	#endregion
	#region Phieu Tung Xuc Xac
	/// <summary>
	/// Indexed by level code minus one for codes 1 to 60, so it needs 60 entries.
	/// </summary>
	public int[] listSecondsCount;
	#endregion
	#region Luckyboxes
	/// <summary>
	/// One row of the Endless milestone rewards, one row per ten waves of the stored highest wave.
	/// UpdateHighWave puts each row in an idle, open or claimed state.
	/// </summary>
	[System.Serializable]
	public class EachRewardsHighestWaveEndLess
	{
		public GameObject BTN, PanelNew,V;
		public Image arrow;
		public GameObject Green;
	}
	/// <summary>
	/// Five rows; UpdateHighWave and the three state methods index 0 to 4.
	/// </summary>
	public EachRewardsHighestWaveEndLess[] newListGroup = new EachRewardsHighestWaveEndLess[5];
	#endregion 
	public Text CoinBonusText;
	#region TimeLevel
	/// <summary>
	/// Seconds elapsed in the run, raised once a second by Time_On_Level. It feeds the victory time
	/// bonus and the result texts.
	/// </summary>
	private int time_level;
	/// <summary>
	/// One of Time_On_Level's loop conditions; clearing it stops the clock at its next one-second
	/// check.
	/// </summary>
	bool is_check_time = true;
	#endregion
	public Text gem;
	public GameObject shopInGame;
	//TyLeManHinh
	const float tilechhuan = (1280f / 800);
	/// <summary>
	/// tilechhuan is the reference height-to-width ratio, 1280 / 800 = 1.6. Awake divides it by the
	/// screen's own height/width. A 1080 × 1920 portrait screen gives 1.6 / 1.777… = 0.9, and enemy
	/// scale then becomes 0.8 × 0.9 = 0.72.
	/// </summary>
	float width, height;
	float tileManhinh;
	public float heSoTiLeManHinh;
	public GameObject newKhien, newKhien2, newTenlua, newTenlua2, miniShop;
	public GameObject inGame, dark_backgroung, panel_quit_game,maybay,man1;
	public GameObject boss_image;
	/// <summary>
	/// Map positions the level marker moves to, indexed by level code. Setvitrimaybay fills indexes
	/// 0 to 60.
	/// </summary>
	[HideInInspector]
	public Vector3 [] vitrimaybay = new Vector3[100];
	/// <summary>
	/// Wave roots of the current level, in order. Endless fills 50 of them, and the other builders
	/// fill countWaveEachLV[mandangchon].
	/// </summary>
	GameObject[] ParentWave = new GameObject[200];
	//variable use for ImportXMLHand
	GameObject Lv;
	/// <summary>
	/// Wave data by mode: ImportXML for normal campaign, ImportXMLParent for test levels and
	/// Endless, ImportXMLTest for the fighter test. batdauchoi picks the builder from istest,
	/// isEndLess and ControlSkin's ISTEST.
	/// </summary>
	public ImportXML thongtinwave;
	public ImportXMLParent thongtinwave2;
	public ImportXMLTest Xml_TestFighter;
	public bool istest;
	public bool isEndLess;
	public bool isFixeCampaign;
	#region Happy_Price
	/// <summary>
	/// Extra gold picked up during the run. It is paid on top of tiencong and shown in
	/// CoinBonusText.
	/// </summary>
	public int BonusCoin;
	#endregion
	#region Use_Present
	/// <summary>
	/// Per item index: checkItems marks an item as taken, and ItemBTN is its button. soluongbam
	/// counts how often item i was taken this run, which doubles its next cost as 2 to that power.
	/// quasudung flags items for TrungGianMiniShop to apply.
	/// </summary>
	public GameObject[] checkItems = new GameObject[5];
	public GameObject[] ItemBTN = new GameObject[5];
	private int[] soluongbam = new int[11];
	private bool[] quasudung = new bool[11];
	public Text soLuongSapMua;
	public int sothutuqua;
	public GameObject BuyPanel, BuyPanelMiniShop, loaiItem, loaiItem2;
	public Text giaItem2;
	/// <summary>
	/// Number of present slots shown, priced by the buy panels and reset by the datlaiitem methods.
	/// </summary>
	public int Type_off_present_inthis_version = 5;
	public Text[] soluongqua = new Text[5];
	#endregion
	#region Use_Present2
	public GameObject AniShopInGame;
	Text AniText; Image AniImage;Tween Ani;
	public GameObject [] GroupText;
	public GameObject [] nenMoItem;
	public GameObject [] checkItems2;
	public GameObject [] ItemBTN2;
	#endregion
	#region Buy_more_coins
	public GameObject buymore, buymore1,buymore2,buymore3,menu_home;
	public GameObject coinShop;
	public Text textBuyMore;
	public GameObject FreeBtnFAQ, ShopBtnFAQ;
	public Image coinInBtn;
	#endregion
	#region Offer
	public CheckOffer checkOffer;
	#endregion
	#region lut
	public GameObject [] listboss;
	public GameObject[] three_Btn_on_victory_boss = new GameObject[3];
	public GameObject luutru1, luutru2, luutru3;
	/// <summary>
	/// Defeats shown in this session. On the third, if the rate panel was not just shown, push
	/// notifications are enabled.
	/// </summary>
	int solanhienthi = 0;
	public GameObject PopUpSauKhiChet;
	#endregion
	#region Upgrade
	/// <summary>
	/// Revives used in this run. At 0 a revive costs gold; after that it costs gems scaled by this
	/// count.
	/// </summary>
	int solandunghoisinh;
	public TutorialUpgrade tutorialUpgradeScript;
	public GameObject tutorialUpgradePanel;
	bool isShowRate;
	public GameObject RatePanel;
	#endregion
	/// <summary>
	/// True while the player is down or no run is active; Change_Status does not restore normal
	/// fire while it is set.
	/// </summary>
	bool playerdied;
	#region Hoi Sinh
	public GameObject nentrong2;
	public Sprite gemImage, goldImage;
	public Image anhgemCampaign, anhgemBoss, anhgemHoiSinh;
	public GameObject QuangCaoHoiSinh;
	#endregion
	#region EndLess
	public Text DF_Score_Title, DF_High_Score_Title, DF_Coin_title,ResultWave,ResultHighWave,ResultCoin;
	/// <summary>
	/// Result holder for HightestWaveEndless.
	/// </summary>
	int wave;
	#endregion
	/// <summary>
	/// Plane images indexed by loaibaybay; ShowImagePlayer switches on exactly one.
	/// </summary>
	public GameObject[] play = new GameObject[7];
	int[] soluongmoigroup = new int[5];
	Vector3 botpanel = new Vector3(0f, -12f, 0f);
	Vector3 midpanel = Vector3.zero;
	public GameObject cumAnh;
	public GameObject[] four_btn_on_Defeat = new GameObject[4];
	public GameObject[] four_btn_on_Defeat_Boss = new GameObject[4];
	#region Thiệu Ứng Nhận Quà
	/// <summary>
	/// Restarts the countdown. Stopping the previous coroutine first keeps an earlier countdown
	/// from clearing isDangRaQua before the new full period has passed.
	/// </summary>
	public void ThucHienDemGiay()
	{
		isDangRaQua = true;
		if (DemGiay == null)
		{
			DemGiay = StartCoroutine(DemGiayRaQua());
		}
		else
		{
			StopCoroutine(DemGiay);
			DemGiay = StartCoroutine(DemGiayRaQua());
		}
	}
	/// <summary>
	/// Uses scaled time, so a paused game (timeScale 0) holds the flag on.
	/// </summary>
	IEnumerator DemGiayRaQua()
	{
		yield return new WaitForSeconds(SoGiayDemDeRaQua);
		isDangRaQua = false;
	}
	/// <summary>
	/// loaiquanhan and soluong must have the same length. That length must also be at most 6,
	/// because anhTrucJalnolioUng holds six slots. The second row of the effect group opens only when
	/// there are 3 or more rewards.
	/// </summary>
	public void JalnolioUngNhanTien(string[] loaiquanhan, int[] soluong)
	{
		// Child 0 of the small group is shown for one to six rewards, and child 1 only from three
		// rewards. Any other length leaves both as they were.
		switch (loaiquanhan.Length)
		{
			case 1:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(false);
				}
				break;
			case 2:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(false);
				}
				break;
			case 3:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(true);
				}
				break;
			case 4:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(true);
				}
				break;
			case 5:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(true);
				}
				break;
			case 6:
				{
					CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(true);
					CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(true);
				}
				break;
			default:
				break;
		}
		// Sprites are resolved once so the same array fills the slots and is handed to
		// hieuung.Set.
		Sprite[] quaNhan = new Sprite[loaiquanhan.Length];
		for (int t = 0; t < loaiquanhan.Length; t++)
		{
			quaNhan[t] = SetAnh(loaiquanhan[t]);
		}
		for (int i = 0; i < loaiquanhan.Length; i++)
		{
			// Slot i shows reward i; a count of 0 turns into the "Unlock" label in
			// SetAnhTruocJalnolioUng.
			SetAnhTruocJalnolioUng(anhTrucJalnolioUng[i], quaNhan[i], soluong[i]);
		}
		hieuung.Set(quaNhan);
		HieuungTien.SetActive(true);
		HieuungTien.transform.GetChild(2).gameObject.SetActive(true);
		ButTonOk.SetActive(true);
	}
	/// <summary>
	/// Plays the prepared effect, closes the purchase panel and sends the slot images to the
	/// effect's start point before hiding them.
	/// </summary>
	public void ChayJalnolioUngTuDong()
	{
		hieuung.Run();
		PanelBuyThanhCong.SetActive(false);
		TatAnh();
	}
	/// <summary>
	/// Plays the effect for the given rewards without filling the slot preview.
	/// </summary>
	public void ChayJalnolioUngSau(string[] loaiquanhan)
	{
		Sprite[] quaNhan = new Sprite[loaiquanhan.Length];
		for (int t = 0; t < loaiquanhan.Length; t++)
		{
			quaNhan[t] = SetAnh(loaiquanhan[t]);
		}
		hieuung.Set(quaNhan);
        hieuung.Run();
	}
	/// <summary>
	/// Six preview slots. Child 1 of each holds the reward image and child 2/0 the text; SetAnh()
	/// puts the images back at local (0, 18, 0).
	/// </summary>
	public GameObject[] anhTrucJalnolioUng= new GameObject[6];
	void SetAnhTruocJalnolioUng(GameObject anh, Sprite loai, int soluong)
    {
        // A soluong of 0 marks an unlock, so the text reads "Unlock" instead of a count.
        anh.transform.GetChild(1).GetComponent<Image>().sprite = loai;
        if (soluong != 0)
        {
            anh.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = soluong.ToString();
        }
        else
        {
            anh.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "Unlock";
        }
        anh.SetActive(true);
    }
	/// <summary>
	/// The fly tweens start now and last 0.2 s, and the hide runs 0.22 s later. The images
	/// therefore reach hieuung.diemdau before their slots are switched off.
	/// </summary>
	public void TatAnh()
	{
		Invoke("TruocTatAnh", 0.22f);
		MoveAnh();
    }
	void TruocTatAnh()
    {
        for (int t = 0; t < 6; t++)
        {
            anhTrucJalnolioUng[t].SetActive(false);
        }
        CumAnhJalnolioUng2.transform.GetChild(0).gameObject.SetActive(false);
        CumAnhJalnolioUng2.transform.GetChild(1).gameObject.SetActive(false);
        CumAnhJalnolioUng.SetActive(false);
    }
	void MoveAnh()
	{
		// Only visible slots fly. SetUpdate(true) runs each tween on unscaled time, so it still
		// plays while the game is paused.
		for(int t=0;t<6;t++)
		{
			if(anhTrucJalnolioUng[t].activeSelf)
			{
				anhTrucJalnolioUng[t].transform.GetChild(1).DOMove(hieuung.diemdau.transform.position, 0.2f).OnComplete(SetAnh).SetUpdate(true);
			}
		}
	}
	/// <summary>
	/// Runs when each fly tween completes and puts all six slot images back at their rest position
	/// for the next use.
	/// </summary>
	void SetAnh()
	{
		for(int t=0;t<6;t++)
		{
			anhTrucJalnolioUng[t].transform.GetChild(1).localPosition = new Vector3(0,18,0);
		}
	}
	/// <summary>
	/// Maps a reward key to its sprite. The result goes through the field sprite, so an unknown key
	/// returns the sprite from the previous call, or null if there was none.
	/// </summary>
	Sprite SetAnh(string loaiquaNhan)
	{
		switch (loaiquaNhan)
		{
			case "gold":
				{
					sprite = gol;
				}
				break;
			case "gem":
				{
					sprite = gems;
				}
				break;
			case "normalBox":
				{
					sprite = nomarlBox;
				}
				break;
			case "epicBox":
				{
					sprite = epicBox;
				}
				break;
			case "present0":
				{
					sprite = present0;
				}
				break;
			case "present1":
				{
					sprite = present1;
				}
				break;
			case "present2":
				{
					sprite = present2;
				}
				break;
			case "present3":
				{
					sprite = present3;
				}
				break;
			case "present4":
				{
					sprite = present4;
				}
				break;
			case "present5":
				{
					sprite = present5;
				}
				break;
			case "present6":
				{
					sprite = present6;
				}
				break;
			case "present7":
				{
					sprite = present7;
				}
				break;
			case "present8":
				{
					sprite = present8;
				}
				break;
			case "present9":
				{
					sprite = present9;
				}
				break;
			case "present10":
				{
					sprite = present10;
				}
				break;
			case "skin2":
				{
					sprite = skin2;
				}
				break;
			case "skin4":
				{
					sprite = skin4;
				}
				break;
			case "skin6":
				{
					sprite = skin6;
				}
				break;
			default:
				break;
		}
		return sprite;
	}
	#endregion
	#region Nguy hiem
	/// <summary>
	/// Five stt values each blink one warning object; any other value only logs.
	/// </summary>
	public void Nguyhiem(int stt)
	{
		Debug.Log("NGUY HIEM VAI DAI" + stt);
		switch (stt)
		{
			case 18:
				{
					StartCoroutine(NGUYHIEM(nguyhiemObj[0]));
				}
				break;
			case 19:
				{
					StartCoroutine(NGUYHIEM(nguyhiemObj[1]));
				}
				break;
			case 30:
				{
					StartCoroutine(NGUYHIEM(nguyhiemObj[2]));
				}
				break;
			case 33:
				{
					StartCoroutine(NGUYHIEM(nguyhiemObj[3]));
				}
				break;
			case 37:
				{
					StartCoroutine(NGUYHIEM(nguyhiemObj[4]));
				}
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Ten on/off cycles of 0.2 s each, about 4 s in all, after one warning sound. The waits use
	/// scaled time, so the blinking stops while the game is paused.
	/// </summary>
	IEnumerator NGUYHIEM(GameObject a)
	{
		Debug.Log(" CO RO TAI NGUY HIEM");
		warning.Play();
		for(int t=0;t<10;t++)
		{
			a.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			a.gameObject.SetActive(false);
			yield return new WaitForSeconds(0.2f);
		}
	}
	#endregion
	#region Checkin Session
	/// <summary>
	/// Pauses only during a live run; Pause itself also requires the player object to be active.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			if (Game_state == true)
			{
				hasfocus = true;
				Pause();
			}
		}
	}
	#endregion
	#region LevelEndlessBox
	/// <summary>
	/// Marks milestone row a as claimed and adds normal boxes: one for rows 0 to 2, two for row 3,
	/// three for row 4. Any other a still sets its flag but adds no box, then the rows are redrawn.
	/// </summary>
	public void Complete(int a)
	{
        PlayerPrefs.SetInt("EarnLuckyBoxEndLess" + a, 1);
        switch (a)
		{
			case 0:
				PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 1);
				break;
			case 1:
				PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 1);
				break;
			case 2:
				PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 1);
				break;
			case 3:
				PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 2);
				break;
			case 4:
				PlayerPrefs.SetInt("CountNormalBox", PlayerPrefs.GetInt("CountNormalBox") + 3);
				break;
			default:
				break;
		}
		coins.Play();
		UpdateHighWave();
	}
	public void ShowGemEgect()
	{
		StartCoroutine(ShowGEMM());
	}
	/// <summary>
	/// Waits 3 s of scaled time before showing the gem effect.
	/// </summary>
	IEnumerator ShowGEMM()
	{
		yield return new WaitForSeconds(3);
		GemEfect.SetActive(true);
	}
	/// <summary>
	/// PlayerPrefs "highscore200" holds the Endless highest wave. HightestWaveEndless rounds it
	/// down to tens, and dividing by 10 gives the number of reached rows. For 27 that is 20 / 10 =
	/// 2: rows 0 and 1 become open or claimed by their flag, and rows 2 to 4 are idle.
	/// </summary>
	public void UpdateHighWave()
	{
        HighWave.text = "Highest Wave: " + PlayerPrefs.GetInt("highscore" + 200).ToString();
        int highestWave = HightestWaveEndless(PlayerPrefs.GetInt("highscore" + 200)) / 10;
		if (highestWave != 0)
		{
			for (int i = 0; i < highestWave; i++)
			{
				if (PlayerPrefs.GetInt("EarnLuckyBoxEndLess" + i) == 0)
				{
					OPENRewardEndless(i);
				}
				else
				{
					COMPLETERewardEndLess(i);
				}
			}
		}
		if (highestWave != 5)
		{
			for (int i = highestWave; i < 5; i++)
			{
				IDLERewardEndless(i);
			}
		}
	}
	/// <summary>
	/// Row not reached yet: button, new-badge, V and green mark hidden, arrow grey.
	/// </summary>
	void IDLERewardEndless(int i)
	{
		newListGroup[i].BTN.gameObject.SetActive(false);
		newListGroup[i].PanelNew.SetActive(false);
		newListGroup[i].V.SetActive(false);
		newListGroup[i].arrow.color = Color.gray;
		newListGroup[i].Green.SetActive(false);
	}
	/// <summary>
	/// Row reached but not claimed: claim button, badge and green mark shown, arrow white.
	/// </summary>
	void OPENRewardEndless(int i)
	{
		newListGroup[i].BTN.gameObject.SetActive(true);
		newListGroup[i].PanelNew.SetActive(true);
		newListGroup[i].V.SetActive(false);
		newListGroup[i].arrow.color = Color.white;
		newListGroup[i].Green.SetActive(true);
	}
	/// <summary>
	/// Row claimed: button hidden, V shown.
	/// </summary>
	void COMPLETERewardEndLess(int i)
	{
		newListGroup[i].BTN.gameObject.SetActive(false);
		newListGroup[i].PanelNew.SetActive(true);
		newListGroup[i].V.SetActive(true);
		newListGroup[i].arrow.color = Color.white;
		newListGroup[i].Green.SetActive(true);
	}
	#endregion
	#region my method
	/// <summary>
	/// When the app quits with the mini shop open, every item taken there goes back through
	/// Khongsudungqua so the stored present counts are restored.
	/// </summary>
	void OnApplicationQuit()
	{
		if (miniShop.activeSelf)
		{
			Khongsudungqua();
		}
	}
	/// <summary>
	/// Picks one death sound: dan overrides the others, and otherwise isga chooses between the two
	/// enemy kinds. Sources left unset are skipped. The score is then raised and redrawn.
	/// </summary>
	public void AddScore(int newScoreValue, bool isga, bool dan)
	{
		if (dan)
		{
			if (satvun != null)
			{
				satvun.Play();
			}
		}
		else
		{
			if (isga)
			{
				if (Enemy_Die != null)
				{
					Enemy_Die.Play();
				}
			}
			else
			{
				if (thienthach_die != null)
				{
					thienthach_die.Play();
				}
			}
		}
		score += newScoreValue;
		UpdateScore();
	}
	/// <summary>
	/// Adds gold collected during the run and redraws "Bonus : n".
	/// </summary>
	public void AddCoinBonus(int cong)
	{
		BonusCoin += cong;
		UpdateCoinBonus();
	}
	#region Update Score Endless
	void UpdateCoinBonus()
	{
		CoinBonusText.text = "Bonus : " + BonusCoin.ToString();
	}
	#endregion
	#region Update Score_Count
	/// <summary>
	/// Starts a counting animation on mytext, from score_begin towards score_end in steps of step.
	/// </summary>
	void Add(int score_begin, int score_end, Text mytext,int step)
	{
		StartCoroutine(IEIncScore(score_begin, score_end, mytext,step));
	}
	/// <summary>
	/// Each pass adds step1 and writes the value with thousands separators. The loop stops once the
	/// value reaches or passes scoreGlobal, so with a step of 100 and an end of 2,500 it shows 100,
	/// 200 … 2,500.
	/// </summary>
	IEnumerator IEIncScore(int newScore, int scoreGlobal, Text text_ie,int step1)
	{
		int step = scoreGlobal / step1;
		while (newScore < scoreGlobal)
		{
			newScore += step1;
			text_ie.text = newScore.ToString("#,##0");
			yield return new WaitForSeconds(1 / scoreGlobal * step);
		}
	}
	#endregion
	#region TimeOnLevel_CheckQuest
	int lanDemGio;
	/// <summary>
	/// Counts whole seconds into time_level and both time labels. It stops when mang reaches 0,
	/// when timeScale is 0 at a check, when is_check_time is cleared, or when a newer clock has
	/// been started.
	/// </summary>
	IEnumerator Time_On_Level()
	{
		// Only the newest start counts: a revive inside the last second leaves one clock.
		int lan = ++lanDemGio;
		while (lan == lanDemGio && mang > 0 && Time.timeScale != 0 && is_check_time)
		{
			time_level++;
			time_text.text = time_level.ToString();
			time_text_boss.text = time_level.ToString();
			yield return new WaitForSeconds(1);
		}
	}
	#endregion
	void UpdateScore()
	{
		// Shows the score with thousands separators, for example 12345 as "12,345".
		_scoreText.text = score.ToString("#,##0");
	}
	void Updatedan()
	{
		// Once dan reaches the plane's "limitlv" cap, both bullet labels read "max" instead of the
		// number.
		if (dan < PlayerPrefs.GetInt("limitlv" + loaibaybay))
		{
			_dan.text = dan.ToString();
			dan_boss.text = dan.ToString();
		}
		else if (dan >= PlayerPrefs.GetInt("limitlv" + loaibaybay))
		{
			_dan.text = dan_boss.text = "max";
		}
	}
	void Updatemang()
	{
		_mang.text = mang.ToString();
	}
	/// <summary>
	/// Redraws gold and gems from PlayerPrefs and asks UIcontrol to refresh its upgrade and
	/// notification badges.
	/// </summary>
	public void UpdateGold()
	{
		gold.text = PlayerPrefs.GetInt("gold").ToString();
		gem.text = PlayerPrefs.GetInt("gem").ToString();
		UIcontrol.CheckShowNoteUpgrade();
		UIcontrol.notification();
	}
	public void HidePausePanel()
	{
		pausepanel.gameObject.SetActive(false);
	}
	/// <summary>
	/// Works only while the player object is active. timeScale 0 freezes the scaled waits and the
	/// clock.
	/// </summary>
	public void Pause()
	{
		if (player.gameObject.activeSelf)
		{
			UIcontrol.click.Play();
			pausepanel.gameObject.SetActive(true);
			Time.timeScale = 0;
            UIcontrol.TatNhacVaAm();
		}
	}
	/// <summary>
	/// Clears Game_state so kills and bullet changes are ignored while shopping; QuayLaiManChoi
	/// sets it back.
	/// </summary>
	public void OpenShopInGame()
	{
		if (player.gameObject.activeSelf)
		{
			UIcontrol.click.Play();
			Game_state = false;
			shopInGame.gameObject.SetActive(true);
			Time.timeScale = 0;
		}
	}
	/// <summary>
	/// Time stays frozen if the in-game shop is still open, so closing the pause panel over the
	/// shop does not restart play.
	/// </summary>
	public void Resume()
	{
		pausepanel.gameObject.SetActive(false);
		if (shopInGame.activeSelf == false)
		{
            Time.timeScale = 1;
            UIcontrol.Sound_muscic_nomal();
        }
	}
	#endregion
	public void Start()
	{
		// Resets the scene state once and hides both end panels left open in the scene.
		Time.timeScale = 1;
		Default_State();
		VictoryPanel.gameObject.SetActive(false);
		GameOverPanel.SetActive(false);
	}
	void Awake()
	{
		// A second controller destroys its own GameObject, so Current keeps the first one.
		if (Done_GameController.Current)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			Done_GameController.Current = this;
		}
		// The "HackDestroy" key, written by Hack_Ok, decides whether the wave-skip button is
		// shown.
		if (PlayerPrefs.HasKey("HackDestroy"))
		{
			btnhack.gameObject.SetActive(true);
		}
		else
		{
			btnhack.gameObject.SetActive(false);
		}
		// Computes the screen scale factor once; later screen size changes are not picked up.
		width = Screen.width;
		height = Screen.height;
		tileManhinh = (height / width);
		heSoTiLeManHinh = (tilechhuan / tileManhinh);
		raw_image_boss.SetActive(false);
		raw_image_campaign.SetActive(false);
	}
	#region Default state
	/// <summary>
	/// Puts the controller back to its pre-run state: UI cleared, items and flags reset, guns off,
	/// pooled bullets released, and the player hidden with control re-enabled. mang and dan are
	/// first set to 1 and 0 and then to 2 and 1 after the labels are cleared; the second pair is
	/// the start value, and the hoisinh at run start takes mang to 1.
	/// </summary>
	public void Default_State()
	{
		// Needs at least five warning objects.
		for (int tt = 0; tt < 5; tt++)
		{
			nguyhiemObj[tt].gameObject.SetActive(false);
		}
		isplaywithBoss = false;
		GivePresentToIntroduce.isGiven = false;
		sohieuROUND = 0;
		soLuongEnemy = 0;
		soJalnolioWave = 0;
		newKhien.gameObject.SetActive(false);
		newKhien2.gameObject.SetActive(false);
		newTenlua.gameObject.SetActive(false);
		newTenlua2.gameObject.SetActive(false);
		tenluashow.transform.GetComponent<Button>().enabled = false;
		khienshow.transform.GetComponent<Button>().enabled = false;
		newKhien.transform.GetComponent<Button>().enabled = false;
		tienthudc1.text = string.Empty;
		CoinBonusText.text = string.Empty;
		EndShowX2Coin();
		Dark_ground_ingame.gameObject.SetActive(false);
		kiemsoat = false;
		HideImagePlayer();
		HidePausePanel();
		BuyPanel.gameObject.SetActive(false);
		hienthi = false;
		is_check_time = false;
		Time.timeScale = 1;
		mang = 1;
		dan = 0;
		solandunghoisinh = 0;
		// Runs while playerdied still holds its old value, before the line below sets it to true.
		Change_Status();
		playerdied = true;
		Turn_Off_Fire();
		Destroy_item_bullet();
		datlaiitem();
		datlaiitem2();
		player.gameObject.SetActive(false);
		player.GetComponent<Done_DestroyByContact1>().DefaultImmotal();
		player.GetComponent<PlayerControll>().iscontrol = true;
		Reset_text();
		showPow.gameObject.SetActive(false);
		power = false;
		_scoreText.text = string.Empty;
		_mang.text = string.Empty;
		_dan.text = string.Empty;
		dan_boss.text = string.Empty;
		level.text = string.Empty;
		gold.text = string.Empty;
		giaItemText.text = string.Empty;
		_endScoreText.text = "0";
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			soluongqua[i].text = string.Empty;
		}
		ShowImagePlayer(0);
		#region EachPlearGift
		mang = 2;
		dan = 1;
		#endregion
		UpdateScore();
		UpdateCoinBonus();
		Updatedan();
		Updatemang();
		UpdateGold();
		Updatequa();
		ResetItem_Text();
		ResetItem2_Text();
		#region Use Quà 2
		// Clears all eleven per-item counters and apply flags, so prices go back to one unit.
		for (int i = 0; i < 11; i++)
		{
			soluongbam[i] = 0;
		}
		for (int i = 0; i < 11; i++)
		{
			quasudung[i] = false;
		}
		// Resets seven entries of the introduce-gift damage table to 1.
		for (int i = 0; i < 7; i++)
		{
			GivePresentToIntroduce.Current.DameGivePresentToIntroduce[i] = 1;
		}
		//end qua 2
		#endregion
		ControlSkin.controlSkin.ISTEST = false;
	}
	#endregion
	/// <summary>
	/// Hides the power, missile and shield buttons.
	/// </summary>
	public void anbtn()
	{
		Powbtn.gameObject.SetActive(false);
		Tenluabtn.gameObject.SetActive(false);
		Khien.gameObject.SetActive(false);
	}
	#region Campaign
	/// <summary>
	/// Decodes a level code. 1 to 4 are fixed campaign levels, 5 to 60 are campaign levels, 101 to
	/// 200 are test levels at index a - 101, 201 is Endless, 301 is a special level at index 300
	/// and 401 is the fighter test at index 0; other codes change nothing. Campaign codes also move
	/// the map marker and open that level's map entry.
	/// </summary>
	public void luachontenman(int a)
	{
		if (a < 5)
		{
			SoGiayDemDeRaQua = listSecondsCount[a - 1];
            CC_Interface.Current.showRankMode = "Campaign";
            isEndLess = false;
			istest = false;
			isFixeCampaign = true;
			openDoor.Play();
			mandangchon = a - 1;
			level.text = "LEVEL  " + (mandangchon + 1).ToString();
			level1.text = "Level: " + (mandangchon + 1).ToString();
			sowave.gameObject.SetActive(true);
			rewards.gameObject.SetActive(true);
			sowave.text = "Waves      :      " + thongtinwave.countWaveEachLV[mandangchon].ToString();
			// The reward preview depends on whether this is the furthest level reached. It is 1050
			// + 150 × index for the first clear and 105 + 15 × index + 20 for a replay, times 1.2
			// truncated when "DaMuaGoi30ngay" exists. Index 4 gives 1,650 or 1,980 first time and
			// 185 or 222 on replay, the same amounts hienthiVictory pays.
			if (mandangchon == PlayerPrefs.GetInt("level_name"))
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (1050 + 150 * mandangchon).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((1050+150*mandangchon)*1.2f)).ToString();
				}
			}
			else
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (105+15*mandangchon+20).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((105+15*mandangchon+20)*1.2f)).ToString();
				}
			}
			Setvitrimaybay();
			// The marker flies over 1 s to the position of level a filled in by Setvitrimaybay.
			maybay.transform.DOMove(vitrimaybay[a],1f);
			// Level 1's map entry is man1, and level a ≥ 2 is cacmanchoi[a - 2], which is the
			// index mandangchon - 1 used here.
			if (a == 1)
			{
				man1.GetComponent<controler_spin_levelmap>().Open();
			}
			else
			{
				UIcontrol.cacmanchoi[mandangchon - 1].GetComponent<controler_spin_levelmap>().Open();
			}

		}
		else if (a >= 5 && a < 61)
		{
            CC_Interface.Current.showRankMode = "Campaign";
            SoGiayDemDeRaQua = listSecondsCount[a - 1];
			isFixeCampaign = false;
			isEndLess = false;
			istest = false;
			openDoor.Play();
			mandangchon = a - 1;
			level.text = "LEVEL  " + (mandangchon + 1).ToString();
			level1.text = "Level: " + (mandangchon + 1).ToString();
			sowave.gameObject.SetActive(true);
			rewards.gameObject.SetActive(true);
			sowave.text = "Waves      :      " + thongtinwave.countWaveEachLV[mandangchon].ToString();
			if (mandangchon == PlayerPrefs.GetInt("level_name"))
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (1050 + 150 * mandangchon).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((1050+150*mandangchon)*1.2f)).ToString();
				}
			}
			else
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (105+15*mandangchon+20).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((105+15*mandangchon+20)*1.2f)).ToString();
				}
			}
			Setvitrimaybay();
			maybay.transform.DOMove(vitrimaybay[a],1f);
			if (a == 1)
			{
				man1.GetComponent<controler_spin_levelmap>().Open();
			}
			else
			{
				UIcontrol.cacmanchoi[mandangchon - 1].GetComponent<controler_spin_levelmap>().Open();
			}
		}
		else if (a > 100 && a < 201)// khi test
		{
			isFixeCampaign = false;
			isEndLess = false;
			istest = true;
			openDoor.Play();
			mandangchon = a - 1 - 100;
			Debug.Log("mandang chon" + mandangchon);
			level.text = "LEVEL  " + (mandangchon + 1).ToString();
			level1.text = "Level: " + (mandangchon + 1).ToString();
			sowave.text = "Waves      :      " + thongtinwave2.countWaveEachLV[mandangchon].ToString();
			if (mandangchon == PlayerPrefs.GetInt("level_name"))
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (1050 + 150 * mandangchon).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((1050+150*mandangchon)*1.2f)).ToString();
				}
			}
			else
			{
				if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
				{
					rewards.text = "Reward    :     " + (105+15*mandangchon+20).ToString();
				}
				else
				{
					rewards.text = "Reward    :     " + ((int)((105+15*mandangchon+20)*1.2f)).ToString();
				}
			}
			miniShop.gameObject.SetActive(true);
		}
		else if (a == 201)
		{
			SoGiayDemDeRaQua = 3f;
			CC_Interface.Current.showRankMode = "Endless";
			isFixeCampaign = false;
			istest = true;
			isEndLess = true;
			openDoor.Play();
			mandangchon = a - 1 - 200;
			level.text = "ENDLESS";
			level1.text = "Wave: 1";
			sowave.gameObject.SetActive(false);
			rewards.gameObject.SetActive(false);
			miniShop.gameObject.SetActive(true);
		}
		else if (a == 301)
		{
			SoGiayDemDeRaQua = 1f;
			isEndLess = false;
			istest = false;
			isFixeCampaign = true;
			openDoor.Play();
			// Index 300 means countWaveEachLV and cacmanchoi must reach that far; the reward label
			// is fixed at 0.
			mandangchon = a - 1;
			level.text = "LEVEL  " + 0.ToString();
			level1.text = "Level: " + 0.ToString();
			sowave.gameObject.SetActive(true);
			rewards.gameObject.SetActive(true);
			sowave.text = "Waves      :      " + thongtinwave.countWaveEachLV[mandangchon].ToString();
			rewards.text = "Reward    :  0   ";
			// a is 301 here, so this always takes the else branch.
			if (a == 1)
			{
				man1.GetComponent<controler_spin_levelmap>().Open();
			}
			else
			{
				UIcontrol.cacmanchoi[mandangchon - 1].GetComponent<controler_spin_levelmap>().Open();
			}
		}
		else if( a == 401)//test fighter
		{
			isFixeCampaign = false;
			isEndLess = false;
			istest = true;
			openDoor.Play();
			mandangchon = a - 1 - 400;
			Debug.Log("mandang chon" + mandangchon);
			level.text = "LEVEL  " + (mandangchon + 1).ToString();
			level1.text = "Level: " + (mandangchon + 1).ToString();
			sowave.text = "Waves      :      " + Xml_TestFighter.countWaveEachLV[mandangchon].ToString();
			if (mandangchon == PlayerPrefs.GetInt("level_name"))
			{
				rewards.text = "Reward    :     " + (1000 + 200 * mandangchon).ToString();
			}
			else
			{
				rewards.text = "Reward    :     " + (150 + 150 * mandangchon).ToString();
			}
			miniShop.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// hoisinh must run before batdauchoi: it sets Game_state and queues the player spawn, and
	/// batdauchoi then builds the waves and starts the clock.
	/// </summary>
	public void Khoidong()
	{
		nentrong.gameObject.SetActive(false);
		UIcontrol.tatingame_batmenu(false);
		hoisinh();
		batdauchoi();
		Campaign.SetActive(false);
		miniShop.gameObject.SetActive(false);
	}
	#endregion
	public void Setvitrimaybay()
	{
		// Index 0 is a fixed point below the screen, index 1 is man1, and index i ≥ 2 is
		// cacmanchoi[i - 2]. cacmanchoi therefore needs at least 59 entries.
		for (int i = 0; i < 61; i++)
		{
			if (i == 0)
			{
				vitrimaybay[0] = new Vector3(0, -6f, 0f);
			}
			else if (i == 1)
			{
				vitrimaybay[1] = man1.gameObject.transform.position;
			}
			else
			{
				vitrimaybay[i] = UIcontrol.cacmanchoi[i - 2].transform.position;
			}
		}
	}
	//Set Name Sound
	void SetName(Text mytext, int lv, int wave, int sowave)
	{
		// Outside the fighter test, wave 0 carries the level number and later waves show only
		// their position. Level index 6, wave 0 of 10 reads "LEVEL 7 - WAVE  1/10", and wave 3
		// reads "WAVE  4/10".
		if (ControlSkin.controlSkin.ISTEST == false)
		{
			if (wave == 0)
			{
				mytext.text = "LEVEL " + (lv + 1).ToString() + " - WAVE  " + (wave + 1).ToString() + "/" + sowave.ToString();
			}
			else
			{
				mytext.text = "WAVE  " + (wave + 1).ToString() + "/" + sowave.ToString();
			}
		}
		else
		{
			if (wave == 0)
			{
				mytext.text = "TEST FIGHTER";
			}
			else
			{
				mytext.text = "WAVE  " + (wave + 1).ToString() + "/" + sowave.ToString();
			}
		}
	}
	void SetSound(GameObject title,int lv,int wave,int sowave)
	{
		// Only the first wave's title gets the Ready and Go clips, and they always come from the
		// campaign data object thongtinwave.
		if (wave != 0)
		{
			return;
		}
		title.GetComponent<Controler_Alpha>().Ready = thongtinwave.Ready;
		title.GetComponent<Controler_Alpha>().Go = thongtinwave.Go;
	}
	#region Sinh Wave_endless,slideshow,campaign
	/// <summary>
	/// Starts a run: the reward countdown, the one-second clock, then the wave builder picked from
	/// the mode flags.
	/// </summary>
	public void batdauchoi()
	{
		#region Endless
		// This countdown is started without keeping its handle, so ThucHienDemGiay cannot stop it.
		StartCoroutine(DemGiayRaQua());
		Game_state = true;
		time_level = 0;
		is_check_time = true;
		StartCoroutine(Time_On_Level());
		if (!istest)
		{
			SinhWave(thongtinwave);
		}
		else if(!ControlSkin.controlSkin.ISTEST)
		{
			if (!isEndLess)
			{
				SinhWaveTest(thongtinwave2);
			}
			else
			{
				SinhWaveEndLess(thongtinwave2);
				// Endless runs get two more spare lives on top of the default.
				mang = mang + 2;
			}
		}
		else
		{
			SinhWaveTestFighter(Xml_TestFighter);
		}
		#endregion
	}
	/// <summary>
	/// Builds 50 wave roots under a new level object. For each wave index it scans the basic,
	/// meteorite and boss lists for entries whose ID matches, and each match adds a title, a
	/// spawner and a movement frame to that wave. Only wave 0 is switched on here.
	/// </summary>
	public void SinhWaveEndLess(ImportXMLParent thongtinwave)
	{
		Lv = Instantiate(thongtinwave.parentLV, parent_of_level_map.transform);
		for (int i = 0; i < 50; i++)
		{
			ParentWave[i] = Instantiate(thongtinwave.parentWave, Lv.transform);
			ParentWave[i].GetComponent<EnemyLevel2>().khoangtrong = 1f;
		}
		for (int i = 0; i < 50; i++)
		{
			for (int j = 0; j < thongtinwave.ENDLESSGHEP.basic.Count; j++)
			{
				if (i == thongtinwave.ENDLESSGHEP.basic[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					textid.text = "WAVE " + (thongtinwave.ENDLESSGHEP.basic[j].ID + 1) + ": " + thongtinwave.ENDLESSGHEP.basic[j].Name;
					#region Lõi Wv 1
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Script Wv1
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					// Every basic wave uses the first chicken prefab; the layout and skin come
					// from TypeOfWave.
					SinhGa.enemy = thongtinwave.chicken[0];
					//choice 1 tren 2 (nhng kh cng duoc)
					SinhGa.isfindPlayer = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.isfindPlayer;
					SinhGa.isdanduoi = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.isdanduoi;
					SinhGa.isnhim = thongtinwave.ENDLESSGHEP.basic[j].isnhim;
					SinhGa.istrung = thongtinwave.ENDLESSGHEP.basic[j].istrung;

					SinhGa.wayNum = thongtinwave.ENDLESSGHEP.basic[j].mutibullet.wayNum;
					SinhGa.bulletSpeed = thongtinwave.ENDLESSGHEP.basic[j].mutibullet.bulletSpeed;
					SinhGa.bulletnum = thongtinwave.ENDLESSGHEP.basic[j].mutibullet.bulletnum;
					SinhGa.giancach = thongtinwave.ENDLESSGHEP.basic[j].mutibullet.giancach;
					// The count table comes from countenemy by wave type. A non-zero soluongType30
					// replaces it with a one-element array holding that number.
					SinhGa.k = thongtinwave.countenemy[thongtinwave.ENDLESSGHEP.basic[j].TypeOfWave].moinhom;
					if (thongtinwave.ENDLESSGHEP.basic[j].soluongType30 != 0)
					{
						SinhGa.k = new int[] { thongtinwave.ENDLESSGHEP.basic[j].soluongType30 };
						SinhGa.SoLuongType30 = thongtinwave.ENDLESSGHEP.basic[j].soluongType30;
					}
					SinhGa.typeOfFindPlayer = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.typeOfFindPlayer;
					title.GetComponent<Canhbao>().sohieu = thongtinwave.ENDLESSGHEP.basic[j].TypeOfWave;
					SinhGa.timespace = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.timespace;
					SinhGa.waitForFly = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.waitForFly;
					SinhGa.timeBegin = thongtinwave.ENDLESSGHEP.basic[j].findAndKill.timeBegin;
					//Vat pham roi
					SinhGa.xaxsuat_raqua = thongtinwave.ENDLESSGHEP.basic[j].mypresent;
					SinhGa.xacSuatRaQua = thongtinwave.ENDLESSGHEP.basic[j].xacSuatRaQua;
					SinhGa.TIME = thongtinwave.ENDLESSGHEP.basic[j].TIME;
					//Suc Khoe

					if (thongtinwave.ENDLESSGHEP.basic[j].istrung)
					{
						// For egg waves the two health sources are crossed: the spawner's health
						// takes healthOfEgg and its HealthOfEgg takes health.
						SinhGa.health = thongtinwave.ENDLESSGHEP.basic[j].healthOfEgg;
						SinhGa.HealthOfEgg = thongtinwave.ENDLESSGHEP.basic[j].health;
					}
					else
					{
						SinhGa.health = thongtinwave.ENDLESSGHEP.basic[j].health;

					}
					//Score 
					SinhGa.score = thongtinwave.ENDLESSGHEP.basic[j].score;
					// The scale is written back into the shared wave data as well as the spawner.
					SinhGa.scale = thongtinwave.ENDLESSGHEP.basic[j].scale = 0.8f * heSoTiLeManHinh;
					//Dan
					SinhGa.min = thongtinwave.ENDLESSGHEP.basic[j].veloboom.min;
					SinhGa.max = thongtinwave.ENDLESSGHEP.basic[j].veloboom.max;
					SinhGa.isall = thongtinwave.ENDLESSGHEP.basic[j].veloboom.isall;
					SinhGa.israndom = thongtinwave.ENDLESSGHEP.basic[j].veloboom.israndom;
					SinhGa.delay = thongtinwave.ENDLESSGHEP.basic[j].veloboom.delay;
					SinhGa.firerate = thongtinwave.ENDLESSGHEP.basic[j].veloboom.fireRate;
					SinhGa.speed = thongtinwave.ENDLESSGHEP.basic[j].veloboom.speed;
					//Dande
					SinhGa._BulletNum = thongtinwave.ENDLESSGHEP.basic[j].Setdanduoi._BulletNum;
					SinhGa._BulletSpeed = thongtinwave.ENDLESSGHEP.basic[j].Setdanduoi._BulletSpeed;
					SinhGa._AccelerationSpeed = thongtinwave.ENDLESSGHEP.basic[j].Setdanduoi._AccelerationSpeed;
					SinhGa._AutoReleaseTime = thongtinwave.ENDLESSGHEP.basic[j].Setdanduoi._AutoReleaseTime;
					SinhGa._BetweenDelay = thongtinwave.ENDLESSGHEP.basic[j].Setdanduoi._BetweenDelay;
					//SKin
					SinhGa.soluongGai = thongtinwave.ENDLESSGHEP.basic[j].soluonggai;
					SetSkinToEnemy(SinhGa, thongtinwave.ENDLESSGHEP.basic[j].TypeOfWave);
					#endregion
					#region Khung Bay Sinh Wave_endless wv 1
					Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.ENDLESSGHEP.basic[j].TypeOfWave], ParentWave[i].transform);
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.ENDLESSGHEP.meteorite.Count; j++)
			{
				if (i == thongtinwave.ENDLESSGHEP.meteorite[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					textid.text = "WAVE " + (thongtinwave.ENDLESSGHEP.meteorite[j].ID + 1) + ": " + thongtinwave.ENDLESSGHEP.meteorite[j].Name;
					#region wav 2 core
					GameObject meteo = Instantiate(thongtinwave.TaoThienthach, ParentWave[i].transform);
					//script
					taothienthach Direct = meteo.GetComponent<taothienthach>();
					for (int n = 0; n < 4; n++)
					{
						// Each meteor spawner gets the same four prefabs.
						Direct.enemyxxx[n] = thongtinwave.meteorites[n];
					}
					Direct.health_of_rock = thongtinwave.ENDLESSGHEP.meteorite[j].health;
					Direct.delay = thongtinwave.ENDLESSGHEP.meteorite[j].timeOnturn;
					// Endless meteor fire rate and spawn range are 70 % of the data values, for
					// example a fireRate of 1 becomes 0.7.
					Direct.fireRate = thongtinwave.ENDLESSGHEP.meteorite[j].fireRate * 0.7f;
					Direct.kmin = thongtinwave.ENDLESSGHEP.meteorite[j].kmin * 0.7f;
					Direct.kmax = thongtinwave.ENDLESSGHEP.meteorite[j].kmax * 0.7f;
					Direct.speedy = thongtinwave.ENDLESSGHEP.meteorite[j].speedy;
					Direct.speedx = thongtinwave.ENDLESSGHEP.meteorite[j].speedx;
					Direct.isRock = thongtinwave.ENDLESSGHEP.meteorite[j].isRock;
					Direct.xaxsuat_raqua = thongtinwave.ENDLESSGHEP.meteorite[j].mypresent;
					Direct.xacSuatRaQua = thongtinwave.ENDLESSGHEP.meteorite[j].xacSuatRaQua;
					if (!Direct.isRock)
					{
						Direct.israndom = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.israndom;
						Direct.min = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.min;
						Direct.max = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.max;
						// isall is forced to false in the shared data before it is copied.
						thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.isall = false;
						Direct.isall = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.isall;
						Direct.delay_bullet = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.delay;
						Direct.firerate = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.fireRate;
						Direct.speed = thongtinwave.ENDLESSGHEP.meteorite[j].veloboom.speed;
					}
					Direct.isEndLevel = false;
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.ENDLESSGHEP.Boss.Count; j++)
			{
				if (i == thongtinwave.ENDLESSGHEP.Boss[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					textid.text = "WAVE " + (thongtinwave.ENDLESSGHEP.Boss[j].ID + 1) + ": " + thongtinwave.ENDLESSGHEP.Boss[j].Name;
					//wave boss
					#region Wv 3 core boss wv3
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Sinh ga boss script
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					SinhGa.health = thongtinwave.ENDLESSGHEP.Boss[j].health;
					SinhGa.dokhoBoss = thongtinwave.ENDLESSGHEP.Boss[j].capdo;
					// Bosses get the full screen factor; regular enemies get 0.8 times it.
					SinhGa.scale = heSoTiLeManHinh;
					SinhGa.score = thongtinwave.ENDLESSGHEP.Boss[j].score;
					SinhGa.enemy = thongtinwave.Bosss[thongtinwave.ENDLESSGHEP.Boss[j].ID_BOSS];
					//Sinh ga
					GameObject EnemyModelMOVE1 = Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.ENDLESSGHEP.Boss[j].TypeOfWave], ParentWave[i].transform);
					BOSS boss = EnemyModelMOVE1.GetComponent<BOSS>();
					// All bosses take their count table from countenemy entry 39; timing, size and
					// height come from waveBoss by boss id.
					SinhGa.k = thongtinwave.countenemy[39].moinhom;
					boss.timerun1 = thongtinwave.waveBoss[thongtinwave.ENDLESSGHEP.Boss[j].ID_BOSS].timeRun;
					boss.scalebiendo = thongtinwave.waveBoss[thongtinwave.ENDLESSGHEP.Boss[j].ID_BOSS].ScaleBiendo;
					boss.y = thongtinwave.waveBoss[thongtinwave.ENDLESSGHEP.Boss[j].ID_BOSS].y;
					#endregion
				}
			}
		}
		// Only the first wave starts active, and the campaign view image is switched on.
		ParentWave[0].gameObject.SetActive(true);
		raw_image_campaign.gameObject.SetActive(true);

		isplaywithBoss = false;
	}
	/// <summary>
	/// Same construction as SinhWaveEndLess, but wave count, entry counts and entries come from the
	/// ImportXMLParent data for the chosen level, titles use SetName and SetSound, and meteors mark
	/// the last wave.
	/// </summary>
	void SinhWaveTest(ImportXMLParent thongtinwave)
	{
		Lv = Instantiate(thongtinwave.parentLV, parent_of_level_map.transform);
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			ParentWave[i] = Instantiate(thongtinwave.parentWave, Lv.transform);
			ParentWave[i].GetComponent<EnemyLevel2>().khoangtrong = 1f;
		}
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			for (int j = 0; j < thongtinwave.soluongbasic[mandangchon]; j++)
			{
				// Logged once per entry per wave, so a level with 10 waves and 8 basic entries
				// logs 80 lines.
				Debug.Log("so luong basic        " + thongtinwave.soluongbasic[mandangchon]);
				if (i == thongtinwave.infomationlevel[mandangchon].basic[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					// The title's sohieu is the 1-based level number here, while Endless uses the
					// wave type.
					title.GetComponent<Canhbao>().sohieu = mandangchon + 1;
					#region Lõi Wv 1
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Script Wv1
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					SinhGa.enemy = thongtinwave.chicken[0];
					//choice 1 tren 2 (nhng kh cng duoc)
					SinhGa.isfindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isfindPlayer;
					SinhGa.isdanduoi = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isdanduoi;
					SinhGa.isnhim = thongtinwave.infomationlevel[mandangchon].basic[j].isnhim;
					SinhGa.istrung = thongtinwave.infomationlevel[mandangchon].basic[j].istrung;

					SinhGa.wayNum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.wayNum;
					SinhGa.bulletSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletSpeed;
					SinhGa.bulletnum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletnum;
					SinhGa.giancach = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.giancach;
					SinhGa.k = thongtinwave.countenemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave].moinhom;
					if (thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 != 0)
					{
						SinhGa.k = new int[] { thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 };
						SinhGa.SoLuongType30 = thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30;
					}
					SinhGa.typeOfFindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer;
					SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace;
					SinhGa.waitForFly = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly;
					SinhGa.timeBegin = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timeBegin;
					//Vat pham roi
					SinhGa.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].basic[j].mypresent;
					SinhGa.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].basic[j].xacSuatRaQua;
					SinhGa.TIME = thongtinwave.infomationlevel[mandangchon].basic[j].TIME;
					//Suc Khoe

					if (thongtinwave.infomationlevel[mandangchon].basic[j].istrung)
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].healthOfEgg;
						SinhGa.HealthOfEgg = thongtinwave.infomationlevel[mandangchon].basic[j].health;
					}
					else
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health;

					}
					//Score 
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].basic[j].score;
					SinhGa.scale = thongtinwave.infomationlevel[mandangchon].basic[j].scale = 0.8f * heSoTiLeManHinh;
					//Dan
					SinhGa.min = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.min;
					SinhGa.max = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.max;
					SinhGa.isall = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.isall;
					SinhGa.israndom = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.israndom;
					SinhGa.delay = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.delay;
					SinhGa.firerate = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.fireRate;
					SinhGa.speed = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.speed;
					//Dande
					SinhGa._BulletNum = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BulletNum;
					SinhGa._BulletSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BulletSpeed;
					SinhGa._AccelerationSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._AccelerationSpeed;
					SinhGa._AutoReleaseTime = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._AutoReleaseTime;
					SinhGa._BetweenDelay = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BetweenDelay;
					//SKin
					SinhGa.soluongGai = thongtinwave.infomationlevel[mandangchon].basic[j].soluonggai;
					SetSkinToEnemy(SinhGa, thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave);
					#endregion
					#region Khung Bay Sinh Wave_endless wv 1
					Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave], ParentWave[i].transform);
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongmeterite[mandangchon]; j++)
			{
				Debug.Log("so luong meteo        " + thongtinwave.soluongmeterite[mandangchon]);
				if (i == thongtinwave.infomationlevel[mandangchon].meteorite[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					#region wav 2 core
					GameObject meteo = Instantiate(thongtinwave.TaoThienthach, ParentWave[i].transform);
					//script
					taothienthach Direct = meteo.GetComponent<taothienthach>();
					for (int n = 0; n < 4; n++)
					{
						Direct.enemyxxx[n] = thongtinwave.meteorites[n];
					}
					Direct.health_of_rock = thongtinwave.infomationlevel[mandangchon].meteorite[j].health;
					Direct.delay = thongtinwave.infomationlevel[mandangchon].meteorite[j].timeOnturn;
					Direct.fireRate = thongtinwave.infomationlevel[mandangchon].meteorite[j].fireRate;
					Direct.kmin = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmin;
					Direct.kmax = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmax;
					Direct.speedy = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedy;
					Direct.speedx = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedx;
					Direct.isRock = thongtinwave.infomationlevel[mandangchon].meteorite[j].isRock;
					Direct.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent;
					Direct.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].meteorite[j].xacSuatRaQua;
					if (!Direct.isRock)
					{
						Direct.israndom = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.israndom;
						Direct.min = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.min;
						Direct.max = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.max;
						thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall = false;
						Direct.isall = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall;
						Direct.delay_bullet = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.delay;
						Direct.firerate = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.fireRate;
						Direct.speed = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.speed;
					}
					// Only a meteor spawner on the last wave is flagged as ending the level.
					if (i == thongtinwave.countWaveEachLV[mandangchon] - 1)
					{
						Direct.isEndLevel = true;
					}
					else
					{
						Direct.isEndLevel = false;
					}
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongBoss[mandangchon]; j++)
			{
				Debug.Log("so luong boss        " + thongtinwave.soluongBoss[mandangchon]);
				if (i == thongtinwave.infomationlevel[mandangchon].Boss[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					//wave 3
					//wave boss
					#region Wv 3 core boss wv3
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Sinh ga boss script
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					// Wave index 9 gives (index + 1) × 1000 health and stores it in the data, so
					// level index 3 gets 4,000. Any other boss wave gets (wave + 1) × 5000, so
					// wave 4 gets 25,000. The fighter test then replaces either value with
					// healthBossTest.
					if (i == 9)
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].Boss[j].health = (mandangchon + 1) * 1000;
					}
					else
					{
						SinhGa.health = (i + 1) * 5000;
					}

					if (ControlSkin.controlSkin.ISTEST)
					{
						SinhGa.health = ControlSkin.controlSkin.healthBossTest;
					}
					SinhGa.scale = heSoTiLeManHinh;
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].Boss[j].score = 100 + 10 * mandangchon;
					SinhGa.enemy = thongtinwave.Bosss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS];
					//Sinh ga
					GameObject EnemyModelMOVE1 = Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].Boss[j].TypeOfWave], ParentWave[i].transform);
					BOSS boss = EnemyModelMOVE1.GetComponent<BOSS>();
					// For level index 31 the boss keeps the prefab's count table and movement
					// settings.
					if (mandangchon != 31)
					{
						SinhGa.k = thongtinwave.countenemy[39].moinhom;
						boss.timerun1 = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].timeRun;
						boss.scalebiendo = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].ScaleBiendo;
						boss.y = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].y;
					}
					#endregion
				}
			}
		}
		ParentWave[0].gameObject.SetActive(true);
		raw_image_campaign.gameObject.SetActive(true);
		level.text = "LEVEL  " + (mandangchon + 1).ToString();
		level1.text = "Level: " + (mandangchon + 1).ToString();
		isplaywithBoss = false;
	}
	/// <summary>
	/// Builds a campaign level from ImportXML. Up to level index 3 it uses the data as stored; from
	/// index 4 it overwrites drop tables, chase timing, health, score and fire values with
	/// formulas. Those values are written back into the shared data, so the next run of the same
	/// level reads them again.
	/// </summary>
	void SinhWave(ImportXML thongtinwave)
	{
		Lv = Instantiate(thongtinwave.parentLV, parent_of_level_map.transform);
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			ParentWave[i] = Instantiate(thongtinwave.parentWave, Lv.transform);
			ParentWave[i].GetComponent<EnemyLevel2>().khoangtrong = 1f;
		}
		#region OldSpawnWave
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			for (int j = 0; j < thongtinwave.soluongbasic[mandangchon]; j++)
			{
				if (i == thongtinwave.infomationlevel[mandangchon].basic[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					#region Lõi Wv 1
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Script Wv1
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					SinhGa.enemy = thongtinwave.chicken[0];
					//choice 1 tren 2 (nhng kh cng duoc)
					SinhGa.isfindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isfindPlayer;
					SinhGa.isdanduoi = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isdanduoi;
					SinhGa.isnhim = thongtinwave.infomationlevel[mandangchon].basic[j].isnhim;
					SinhGa.istrung = thongtinwave.infomationlevel[mandangchon].basic[j].istrung;
					//Endless
					if (mandangchon > 3)
					{
						// From level index 4 the nine drop weights are fixed, and the drop chance
						// is 60 minus the index up to index 20 and 40 after that. Index 12 gives
						// 48.
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[0] = 10f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[1] = 10f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[2] = 10f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[3] = 11f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[4] = 12f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[5] = 13f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[6] = 14f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[7] = 2.5f;
						thongtinwave.infomationlevel[mandangchon].basic[j].mypresent[8] = 7.5f;
						if (mandangchon > 20)
						{
							thongtinwave.infomationlevel[mandangchon].basic[j].xacSuatRaQua = 40f;
						}
						else
						{
							thongtinwave.infomationlevel[mandangchon].basic[j].xacSuatRaQua = 60 - mandangchon;
						}
					}
					SinhGa.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].basic[j].mypresent;
					SinhGa.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].basic[j].xacSuatRaQua;
					if (mandangchon > 3)
					{
						// Spike count rises by 2 for each pair of entries: entries 0–1 get 12 and
						// entries 8–9 get 20. Entry 10 and later keep the prefab value.
						if (j >= 0 && j < 2)
						{
							SinhGa.soluongGai = 12;
						}
						else if (j >= 2 && j < 4)
						{
							SinhGa.soluongGai = 14;
						}
						else if (j >= 4 && j < 6)
						{
							SinhGa.soluongGai = 16;
						}
						else if (j >= 6 && j < 8)
						{
							SinhGa.soluongGai = 18;
						}
						else if (j >= 8 && j < 10)
						{
							SinhGa.soluongGai = 20;
						}
					}
					SinhGa.wayNum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.wayNum;
					SinhGa.bulletSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletSpeed;
					SinhGa.bulletnum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletnum;
					SinhGa.giancach = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.giancach;
					SinhGa.typeOfFindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer;
					SinhGa.k = thongtinwave.countenemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave].moinhom;
					if (mandangchon > 3)
					{
						if (thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 != 0)
						{
							SinhGa.k = new int[] { thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 };
							SinhGa.SoLuongType30 = thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30;
						}
						// Wave types 9 and 11 are turned into chasing waves with chase types 1 and
						// 3, and their timing is set to a 1.5 s gap, 2 s before flying and a 3 s
						// start.
						if (thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 9)
						{
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer = 1;
							SinhGa.typeOfFindPlayer = 1;
							SinhGa.isfindPlayer = true;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.5f;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly = 2f;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timeBegin = 3f;
						}
						else if (thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 11)
						{
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer = 3;
							SinhGa.typeOfFindPlayer = 3;
							SinhGa.isfindPlayer = true;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.5f;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly = 2f;
							thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timeBegin = 3f;
						}
					}
					SinhGa.typeOfFindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer;
					SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace;
					//Endless sua 3.5->2
					if (mandangchon > 3)
					{
						// From level index 4 the wait before flying is always 2 s.
						SinhGa.waitForFly = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly = 2f;
					}
					else
					{
						SinhGa.waitForFly = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly;
					}
					SinhGa.timeBegin = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timeBegin;
					//Endless
					if (i > 3)
					{
						// From wave index 4 the chase gap shrinks in ten-level bands: 3 s up to
						// index 9, then 2.5, 1.9, 1.6, 1.4 and 1.2 s. Level index 25, wave 5 gets
						// 1.9 s. Level 0 and levels from 60 keep the value set above.
						if (mandangchon < 10 && mandangchon > 0)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 3f;
						}
						else if (mandangchon >= 10 && mandangchon < 20)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 2.5f;
						}
						else if (mandangchon >= 20 && mandangchon < 30)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.9f;
						}
						else if (mandangchon >= 30 && mandangchon < 40)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.6f;
						}
						else if (mandangchon >= 40 && mandangchon < 50)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.4f;
						}
						else if (mandangchon >= 50 && mandangchon < 60)
						{
							SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace = 1.2f;
						}
					}
					else
					{
						SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace;
					}
					//Suc Khoe
					SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health;
					//Score 
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].basic[j].score = 100 + 10 * mandangchon;
					SinhGa.scale = thongtinwave.infomationlevel[mandangchon].basic[j].scale = 0.8f * heSoTiLeManHinh;
					//Dan
					SinhGa.min = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.min;
					SinhGa.max = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.max;
					SinhGa.isall = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.isall;

					SinhGa.delay = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.delay;
					SinhGa.firerate = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.fireRate;
					SinhGa.speed = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.speed;
					//modiffff Endless
					if (mandangchon > 3)
					{
						// A start delay under 1 s is raised to 3 s.
						if (SinhGa.timeBegin < 1f)
						{
							SinhGa.timeBegin = 3f;
						}

						// Health grows with both wave and level. Below index 20 it is 40 + i × (5
						// + level), for example level 10, wave 3 gives 40 + 3 × 15 = 85. From
						// index 20 it is 80 + i × (level − 28), that wave term never below 0, so
						// level 25 gives 80 on every wave and level 35, wave 4 gives 80 + 4 × 7 =
						// 108. Egg waves get two thirds of that, so 108 becomes 72.
						if (mandangchon < 20)
						{
							SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health = 40 + i * (5 + mandangchon);
							SinhGa.score = thongtinwave.infomationlevel[mandangchon].basic[j].score = 100 + 10 * mandangchon;
							SinhGa.scale = thongtinwave.infomationlevel[mandangchon].basic[j].scale = 0.8f * heSoTiLeManHinh;
							// Shot spread and speed scale with level index in integer division.
							// Index 12 gives min 15 - 2 = 13, max 30 - 2 = 28 and speed -(1 + 0.3
							// × 12) = -4.6; from index 20 the speed step is 0.1, so index 25 gives
							// -3.5.
							SinhGa.min = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.min = 15 - mandangchon / 5;
							SinhGa.max = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.max = 30 - mandangchon / 5;
							SinhGa.isall = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.isall = true;
							SinhGa.delay = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.delay = 30f;
							SinhGa.firerate = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.fireRate = 30f;
							SinhGa.speed = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.speed = -(1 + 0.3f * mandangchon);
						}
						else if (mandangchon >= 20)
						{
							if (!SinhGa.istrung)
							{
								SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health = 80 + i * System.Math.Max(0, -28 + mandangchon);

							}
							else
							{
								SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health = ((80 + i * System.Math.Max(0, -28 + mandangchon)) * 2) / 3;
							}
							SinhGa.score = thongtinwave.infomationlevel[mandangchon].basic[j].score = 100 + 10 * mandangchon;
							SinhGa.scale = thongtinwave.infomationlevel[mandangchon].basic[j].scale = 0.8f * heSoTiLeManHinh;
							SinhGa.min = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.min = 15 - mandangchon / 5;
							SinhGa.max = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.max = 30 - mandangchon / 5;
							SinhGa.isall = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.isall = true;
							SinhGa.delay = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.delay = 30f;
							SinhGa.firerate = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.fireRate = 30f;
							SinhGa.speed = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.speed = -(1 + 0.1f * mandangchon);
						}
						// From wave index 42 the listed types become egg waves. This comes after
						// health was computed with the old flag, but it is stored in the data, so
						// the next run of this level gives them the two-thirds egg health.
						if (i >= 42)
						{
							if (thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 12 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 13 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 16 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 17 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 19 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 21 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 23 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 25 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 26 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 29 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 31 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 32 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 33 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 34 || thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave == 35)
							{
								SinhGa.istrung = thongtinwave.infomationlevel[mandangchon].basic[j].istrung = true;
							}
						}
					}
					//SKin
					SetSkinToEnemy(SinhGa, thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave);
					#endregion
					#region Khung Bay Sinh Wave_endless wv 1
					Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave], ParentWave[i].transform);
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongmeterite[mandangchon]; j++)
			{
				if (i == thongtinwave.infomationlevel[mandangchon].meteorite[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					#region wav 2 core
					GameObject meteo = Instantiate(thongtinwave.TaoThienthach, ParentWave[i].transform);
					//script
					taothienthach Direct = meteo.GetComponent<taothienthach>();
					for (int n = 0; n < 4; n++)
					{
						// Campaign meteors take their four prefabs from the meteorite array of
						// ImportXML.
						Direct.enemyxxx[n] = thongtinwave.meteorite[n];
					}
					#region endless
					if (mandangchon > 3)
					{
						Direct.isRock = thongtinwave.infomationlevel[mandangchon].meteorite[j].isRock;
						if (!Direct.isRock)
						{
							// Shooting meteors from level index 4: health (int)((40 + i × (5 + 0.9
							// × L)) × 2) and fire rate 0.6 - (L + i) × 0.007. At L = 10 and wave 2
							// that is (40 + 2 × 14) × 2 = 136 health and a rate of 0.516.
							Direct.israndom = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.israndom = true;
							Direct.min = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.min = 15 - mandangchon / 5;
							Direct.max = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.max = 30 - mandangchon / 5;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall = false;
							Direct.isall = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall;
							Direct.delay_bullet = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.delay = 0f;
							Direct.firerate = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.fireRate = 0.6f - (mandangchon + i) * 0.007f;
							Direct.speed = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.speed = -1f - 0.2f * mandangchon;
							Direct.health_of_rock = thongtinwave.infomationlevel[mandangchon].meteorite[j].health = (int)((40 + i * (5 + mandangchon * 0.9f)) * 2);
							Direct.fireRate = thongtinwave.infomationlevel[mandangchon].meteorite[j].fireRate = 0.6f - (mandangchon + i) * 0.007f;
							Direct.speedy = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedy = -1 - 0.07f * (mandangchon + 0.25f * i);
						}
						else
						{
							// Plain rocks scale their fire rate by a per-wave percent for waves 0
							// to 5; later waves use 1.
							float percent = 1f;
							switch (i)
							{
								case 0:
									percent = 0.7f;
									break;
								case 1:
									percent = 0.8f;
									break;
								case 2:
									percent = 0.85f;
									break;
								case 3:
									percent = 0.9f;
									break;
								case 4:
									percent = 0.95f;
									break;
								case 5:
									percent = 0.9f;
									break;
								default:
									percent = 1f;
									break;
							}
							// At L = 10, wave 2 (percent 0.85): health (int)((40 + 2 × 12) × 2) =
							// 128. Fire rate is (0.6 - (5 + 1.7) × 0.007) × 0.44 = 0.2434, then ×
							// factor / 0.9, so it is unchanged on a screen whose factor is 0.9.
							Direct.health_of_rock = thongtinwave.infomationlevel[mandangchon].meteorite[j].health = (int)((40 + i * (5 + mandangchon * 0.7f)) * 2);
							Direct.delay = thongtinwave.infomationlevel[mandangchon].meteorite[j].timeOnturn = 20f;
							Direct.fireRate = thongtinwave.infomationlevel[mandangchon].meteorite[j].fireRate = ((0.6f - ((mandangchon * 0.5f + i * percent) * 0.007f))*0.44f) * heSoTiLeManHinh / 0.9f;
							Direct.kmin = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmin = 0.45f;
							Direct.kmax = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmax = 0.85f;
							// Rock speeds are halved: vertical from the level and wave formula,
							// horizontal from the stored value.
							Direct.speedy = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedy = ((-1 - 0.07f * ((mandangchon*0.7f) + 0.25f * i))*0.5f);
							Direct.speedx = (thongtinwave.infomationlevel[mandangchon].meteorite[j].speedx)*0.5f;
						}
						if (mandangchon > 3)
						{
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[0] = 10f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[1] = 10f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[2] = 10f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[3] = 11f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[4] = 12f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[5] = 13f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[6] = 14f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[7] = 2.5f;
							thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent[8] = 7.5f;
							// From level index 4 meteors use the same nine drop weights as basic
							// waves, with a fixed 60 drop chance.
							thongtinwave.infomationlevel[mandangchon].meteorite[j].xacSuatRaQua = 60f;
						}
						Direct.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent;
						Direct.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].meteorite[j].xacSuatRaQua;
					}
					else
					{
						#region old wave meteo
						Direct.health_of_rock = thongtinwave.infomationlevel[mandangchon].meteorite[j].health;
						Direct.delay = thongtinwave.infomationlevel[mandangchon].meteorite[j].timeOnturn;
						Direct.fireRate = thongtinwave.infomationlevel[mandangchon].meteorite[j].fireRate;
						Direct.kmin = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmin;
						Direct.kmax = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmax;
						Direct.speedy = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedy;
						Direct.speedx = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedx;
						Direct.isRock = thongtinwave.infomationlevel[mandangchon].meteorite[j].isRock;
						if (!Direct.isRock)
						{
							Direct.israndom = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.israndom;
							Direct.min = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.min;
							Direct.max = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.max;
							Direct.isall = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall;
							Direct.delay_bullet = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.delay;
							Direct.firerate = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.fireRate;
							Direct.speed = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.speed;
						}
						#endregion
					}
					#endregion
					if (i == thongtinwave.countWaveEachLV[mandangchon] - 1)
					{
						Direct.isEndLevel = true;
					}
					else
					{
						Direct.isEndLevel = false;
					}
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongBoss[mandangchon]; j++)
			{
				if (i == thongtinwave.infomationlevel[mandangchon].Boss[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					//wave boss
					#region Wv 3 core boss wv3
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Sinh ga boss script
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					// At wave index 9 the boss gets (index + 1) × 1000 health and a one-element
					// count table of 2. For any level other than index 31, that table is replaced
					// a few lines below by the countenemy entry. Other boss waves get 5000.
					if (i == 9)
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].Boss[j].health = (mandangchon + 1) * 1000;
						SinhGa.k = new int[1];
						SinhGa.k[0] = 2;
					}
					else
					{
						SinhGa.health = 5000;
					}
					SinhGa.scale = heSoTiLeManHinh;
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].Boss[j].score = 100 + 10 * mandangchon;
					SinhGa.enemy = thongtinwave.Boss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS];
					//Sinh ga
					GameObject EnemyModelMOVE1 = Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].Boss[j].TypeOfWave], ParentWave[i].transform);
					BOSS boss = EnemyModelMOVE1.GetComponent<BOSS>();
					if (mandangchon != 31)
					{
						SinhGa.k = thongtinwave.countenemy[39].moinhom;
						boss.timerun1 = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].timeRun;
						boss.scalebiendo = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].ScaleBiendo;
						boss.y = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].y;
					}
					#endregion
				}
			}
		}
		#endregion
		ParentWave[0].gameObject.SetActive(true);
		raw_image_campaign.gameObject.SetActive(true);
		level.text = "LEVEL  " + (mandangchon + 1).ToString();
		level1.text = "Level: " + (mandangchon + 1).ToString();
		isplaywithBoss = false;
	}
	/// <summary>
	/// Same as SinhWaveTest but reads ImportXMLTest.
	/// </summary>
	public void SinhWaveTestFighter(ImportXMLTest thongtinwave)
	{
		Lv = Instantiate(thongtinwave.parentLV, parent_of_level_map.transform);
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			ParentWave[i] = Instantiate(thongtinwave.parentWave, Lv.transform);
			ParentWave[i].GetComponent<EnemyLevel2>().khoangtrong = 1f;
		}
		#region OldSpawnWave
		for (int i = 0; i < thongtinwave.countWaveEachLV[mandangchon]; i++)
		{
			for (int j = 0; j < thongtinwave.soluongbasic[mandangchon]; j++)
			{
				Debug.Log("so luong basic        " + thongtinwave.soluongbasic[mandangchon]);
				if (i == thongtinwave.infomationlevel[mandangchon].basic[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					title.GetComponent<Canhbao>().sohieu = mandangchon + 1;
					#region Lõi Wv 1
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i].transform);
					//Script Wv1
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					SinhGa.enemy = thongtinwave.chicken[0];
					//choice 1 tren 2 (nhng kh cng duoc)
					SinhGa.isfindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isfindPlayer;
					SinhGa.isdanduoi = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.isdanduoi;
					SinhGa.isnhim = thongtinwave.infomationlevel[mandangchon].basic[j].isnhim;
					SinhGa.istrung = thongtinwave.infomationlevel[mandangchon].basic[j].istrung;

					SinhGa.wayNum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.wayNum;
					SinhGa.bulletSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletSpeed;
					SinhGa.bulletnum = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.bulletnum;
					SinhGa.giancach = thongtinwave.infomationlevel[mandangchon].basic[j].mutibullet.giancach;
					SinhGa.k = thongtinwave.countenemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave].moinhom;
					if (thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 != 0)
					{
						SinhGa.k = new int[] { thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30 };
						SinhGa.SoLuongType30 = thongtinwave.infomationlevel[mandangchon].basic[j].soluongType30;
					}
					SinhGa.typeOfFindPlayer = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.typeOfFindPlayer;
					SinhGa.timespace = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timespace;
					SinhGa.waitForFly = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.waitForFly;
					SinhGa.timeBegin = thongtinwave.infomationlevel[mandangchon].basic[j].findAndKill.timeBegin;
					//Vat pham roi
					SinhGa.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].basic[j].mypresent;
					SinhGa.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].basic[j].xacSuatRaQua;
					SinhGa.TIME = thongtinwave.infomationlevel[mandangchon].basic[j].TIME;
					//Suc Khoe

					if (thongtinwave.infomationlevel[mandangchon].basic[j].istrung)
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].healthOfEgg;
						SinhGa.HealthOfEgg = thongtinwave.infomationlevel[mandangchon].basic[j].health;
					}
					else
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].basic[j].health;

					}
					//Score 
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].basic[j].score;
					SinhGa.scale = thongtinwave.infomationlevel[mandangchon].basic[j].scale = 0.8f * heSoTiLeManHinh;
					//Dan
					SinhGa.min = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.min;
					SinhGa.max = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.max;
					SinhGa.isall = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.isall;
					SinhGa.israndom = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.israndom;
					SinhGa.delay = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.delay;
					SinhGa.firerate = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.fireRate;
					SinhGa.speed = thongtinwave.infomationlevel[mandangchon].basic[j].veloboom.speed;
					//Dande
					SinhGa._BulletNum = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BulletNum;
					SinhGa._BulletSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BulletSpeed;
					SinhGa._AccelerationSpeed = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._AccelerationSpeed;
					SinhGa._AutoReleaseTime = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._AutoReleaseTime;
					SinhGa._BetweenDelay = thongtinwave.infomationlevel[mandangchon].basic[j].Setdanduoi._BetweenDelay;
					//SKin
					SinhGa.soluongGai = thongtinwave.infomationlevel[mandangchon].basic[j].soluonggai;
					SetSkinToEnemy(SinhGa, thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave);
					#endregion
					#region Khung Bay Sinh Wave_endless wv 1
					Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].basic[j].TypeOfWave], ParentWave[i].transform);
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongmeterite[mandangchon]; j++)
			{
				Debug.Log("so luong meteo        " + thongtinwave.soluongmeterite[mandangchon]);
				if (i == thongtinwave.infomationlevel[mandangchon].meteorite[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i].transform);
					Text textid = title.GetComponent<Text>();
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					SetName(textid, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					#region wav 2 core
					GameObject meteo = Instantiate(thongtinwave.TaoThienthach, ParentWave[i].transform);
					//script
					taothienthach Direct = meteo.GetComponent<taothienthach>();
					for (int n = 0; n < 4; n++)
					{
						Direct.enemyxxx[n] = thongtinwave.meteorites[n];
					}
					Direct.health_of_rock = thongtinwave.infomationlevel[mandangchon].meteorite[j].health;
					Direct.delay = thongtinwave.infomationlevel[mandangchon].meteorite[j].timeOnturn;
					Direct.fireRate = thongtinwave.infomationlevel[mandangchon].meteorite[j].fireRate;
					Direct.kmin = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmin;
					Direct.kmax = thongtinwave.infomationlevel[mandangchon].meteorite[j].kmax;
					Direct.speedy = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedy;
					Direct.speedx = thongtinwave.infomationlevel[mandangchon].meteorite[j].speedx;
					Direct.isRock = thongtinwave.infomationlevel[mandangchon].meteorite[j].isRock;
					Direct.xaxsuat_raqua = thongtinwave.infomationlevel[mandangchon].meteorite[j].mypresent;
					Direct.xacSuatRaQua = thongtinwave.infomationlevel[mandangchon].meteorite[j].xacSuatRaQua;
					if (!Direct.isRock)
					{
						Direct.israndom = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.israndom;
						Direct.min = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.min;
						Direct.max = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.max;
						thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall = false;
						Direct.isall = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.isall;
						Direct.delay_bullet = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.delay;
						Direct.firerate = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.fireRate;
						Direct.speed = thongtinwave.infomationlevel[mandangchon].meteorite[j].veloboom.speed;
					}
					if (i == thongtinwave.countWaveEachLV[mandangchon] - 1)
					{
						Direct.isEndLevel = true;
					}
					else
					{
						Direct.isEndLevel = false;
					}
					#endregion
				}
			}
			for (int j = 0; j < thongtinwave.soluongBoss[mandangchon]; j++)
			{
                Debug.Log("so luong boss        " + thongtinwave.soluongBoss[mandangchon]);
                int KhoangCach = 0;
				// KhoangCach is 0, so each boss part goes to wave root i.
				if (i == thongtinwave.infomationlevel[mandangchon].Boss[j].ID)
				{
					//Title
					GameObject title = Instantiate(thongtinwave.Title, ParentWave[i+KhoangCach].transform);
					Text textid = title.GetComponent<Text>();
					SetName(textid, mandangchon, i+KhoangCach, thongtinwave.countWaveEachLV[mandangchon]);
					SetSound(title, mandangchon, i, thongtinwave.countWaveEachLV[mandangchon]);
					//wave 3
					//wave boss
					#region Wv 3 core boss wv3
					GameObject taoga = Instantiate(thongtinwave.Taoga, ParentWave[i+KhoangCach].transform);
					//Sinh ga boss script
					EnemyLevel1_2 SinhGa = taoga.GetComponent<EnemyLevel1_2>();
					// Same boss health rule as SinhWaveTest, including the healthBossTest override
					// in the fighter test.
					if (i == 9)
					{
						SinhGa.health = thongtinwave.infomationlevel[mandangchon].Boss[j].health = (mandangchon + 1) * 1000;
					}
					else
					{
						SinhGa.health = (i + 1) * 5000;
					}
					if (ControlSkin.controlSkin.ISTEST)
					{
						SinhGa.health = ControlSkin.controlSkin.healthBossTest;
					}
					SinhGa.scale = heSoTiLeManHinh;
					SinhGa.score = thongtinwave.infomationlevel[mandangchon].Boss[j].score = 100 + 10 * mandangchon;
					SinhGa.enemy = thongtinwave.Bosss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS];
					//Sinh ga
					GameObject EnemyModelMOVE1 = Instantiate(thongtinwave.typeMoveEnemy[thongtinwave.infomationlevel[mandangchon].Boss[j].TypeOfWave], ParentWave[i+KhoangCach].transform);
					BOSS boss = EnemyModelMOVE1.GetComponent<BOSS>();
					if (mandangchon != 31)
					{
						SinhGa.k = thongtinwave.countenemy[39].moinhom;
						boss.timerun1 = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].timeRun;
						boss.scalebiendo = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].ScaleBiendo;
						boss.y = thongtinwave.waveBoss[thongtinwave.infomationlevel[mandangchon].Boss[j].ID_BOSS].y;
					}
					#endregion
				}
			}
		}
		#endregion
		ParentWave[0].gameObject.SetActive(true);
		raw_image_campaign.gameObject.SetActive(true);
		level.text = "LEVEL  " + (mandangchon + 1).ToString();
		level1.text = "Level: " + (mandangchon + 1).ToString();
		isplaywithBoss = false;
	}
	void SetSkinToEnemy(EnemyLevel1_2 SinhGa, int sohieu)
	{
		// Wave type 0 keeps the prefab's own layout; any other type takes the xepmau entry of that
		// index, so xepmau must cover every type used.
		Debug.Log("Cai dat ga " + sohieu);
		if (sohieu != 0)
		{
			SinhGa.instan = xepmau[sohieu].CachXepEnemy;
		}
	}
	#endregion
	#region UI Wave_CHANEL_BOOS_BOSS
	public void UpdateRound()
	{
		// Counts Endless waves for the label and the final result.
		sohieuROUND++;
		level1.text = "Wave: " + sohieuROUND.ToString();
	}
	/// <summary>
	/// Five containers of live enemies. Update and CheckExceptionNotNextWave read their child
	/// counts, and Replay_this_level_boss recycles the children of entry 0.
	/// </summary>
	public GameObject[] groupenemy = new GameObject[5];
	/// <summary>
	/// When all five enemy groups are empty, the current wave's spawner (child 1, after the title
	/// at child 0) is told to move on, even if soLuongEnemy has not reached 0. soJalnolioWave is
	/// 1-based.
	/// </summary>
	public void CheckExceptionNotNextWave()
	{
		// Sums the children of all five groups and acts only when the total is 0.
		if ((groupenemy[0].transform.childCount + groupenemy[1].transform.childCount + groupenemy[2].transform.childCount + groupenemy[3].transform.childCount + groupenemy[4].transform.childCount) == 0)
		{
			if (Lv != null)
			{
				if (Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).GetComponent<EnemyLevel1_2>() != null)
				{
					Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).GetComponent<EnemyLevel1_2>().ChangedParent();
				}
			}
		}
	}
	public void TruEnemy()
	{
		// Kills are ignored while Game_state is false. When the count reaches 0 or below, the
		// current wave's spawner (or the showing boss's spawner in boss mode) is told to move on.
		// Otherwise the empty-groups check runs, so a wave can also advance when its enemies are
		// gone even though the counter is still above 0.
		if (Game_state == true)
		{
			soLuongEnemy--;
			if (soLuongEnemy <= 0)
			{
				if (isplaywithBoss == false)
				{
					if (Lv != null)
					{
						if (Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).GetComponent<EnemyLevel1_2>() != null)
						{
							Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).GetComponent<EnemyLevel1_2>().ChangedParent();
						}
					}
				}
				else
				{
					// In boss mode the spawner is child 1 of listboss[UIcontrol.showing_boss].
					listboss[UIcontrol.showing_boss].transform.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().ChangedParent();
				}
			}
			else
			{
				CheckExceptionNotNextWave();
			}
			HackDeBug.text = soLuongEnemy.ToString();
		}
	}
	#endregion
	#region HACKKKKKKKKKKK
	public void DestroyByNewAtomBoom()
	{
		// Spawns the blast at (-0.5, -7) under luutru1, resets its scale to 1 after parenting, and
		// plays the long sound from 2 s to 5.5 s.
		GameObject newAtomboom = Instantiate(atomBoom, new Vector3(-0.5f, -7, 0), Quaternion.identity);
		fly.Play();
		newAtomboom.transform.SetParent(luutru1.transform);
		newAtomboom.transform.localScale = Vector3.one;
		StartCoroutine(Nomanh());
	}
	IEnumerator Nomanh()
	{
		yield return new WaitForSeconds(2);
		nosieumanh.Play();
		yield return new WaitForSeconds(3.5f);
		nosieumanh.Stop();
	}
	public void HackDestroy()
	{
		// Acts on every second press. A meteor wave gets its delay set to 1; any other wave has
		// all pooled objects recycled and its spawner moved on. Game_state is false during the
		// skip, so TruEnemy ignores kills that happen meanwhile.
		cheat++;
		if (cheat == 2)
		{
			Game_state=false;
			if (Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).gameObject.GetComponent<taothienthach>() != null)
			{
				Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).gameObject.GetComponent<taothienthach>().delay = 1;
			}
			else
			{
				ObjectPool.RecycleAll();
				Lv.transform.GetChild(soJalnolioWave - 1).GetChild(1).GetComponent<EnemyLevel1_2>().ChangedParent();
			}
			Game_state=true;
			cheat = 0;
		}
	}
	private int cheat = 0;
	private int hackLv_1;
	private int hackLv_2;
	public void HackLV1()
	{
		// The fourth press of the first button enables hack2; the third press of the second shows
		// the panel. The counters only go back to 0 in Hack_Ok, so further presses do not trigger
		// again.
		hackLv_1++;
		if (hackLv_1 == 4)
		{
			hack2.enabled = true;
		}
	}
	public void HackLv2()
	{
		hackLv_2++;
		if (hackLv_2 == 3)
		{
			panelHack.gameObject.SetActive(true);
		}
	}
	[Header(" Hack Game")]
	public Button hack2;
	public GameObject panelHack;
	public InputField goldhack, levelhack, gemHack;
	public Toggle hack, Report;
	public GameObject btnhack;
	public GameObject Reportter;
	public void Hack_Ok()
	{
		// Sets "YouAreHacker" on every confirm. The HackDestroy toggle is stored so Awake shows
		// the skip button in later sessions; the Report toggle only affects this session.
		PlayerPrefs.SetInt("YouAreHacker", 1);
		hackLv_1 = 0;
		hackLv_2 = 0;
		// The fields are parsed as 64-bit numbers and then cut to int when stored; a field left
		// empty or not a number keeps its value. The level is entered 1-based and stored 0-based.
		long gold_hack, level_hack, gem_hack;
		if (long.TryParse(goldhack.text, out gold_hack))
			PlayerPrefs.SetInt("gold", (int)gold_hack);
		if (long.TryParse(levelhack.text, out level_hack))
			PlayerPrefs.SetInt("level_name", (int)level_hack - 1);
		if (long.TryParse(gemHack.text, out gem_hack))
			PlayerPrefs.SetInt("gem", (int)gem_hack);
		panelHack.gameObject.SetActive(false);
		if (hack.isOn == true)
		{
			btnhack.gameObject.SetActive(true);
			PlayerPrefs.SetInt("HackDestroy", 1);
		}
		else
		{
			btnhack.gameObject.SetActive(false);
			PlayerPrefs.DeleteKey("HackDestroy");
		}
		if (Report.isOn == true)
		{
			Reportter.SetActive(true);
		}
		else
		{
			Reportter.SetActive(false);
		}
		UpdateGold();
		UIcontrol.Unlock_Boss();
	}
	public void LuckyWheelResult(int a)
	{
		// Pays the wheel slot by index, either gold, gems or one of the present counters; an index
		// outside 0 to 9 only refreshes the labels.
		switch (a)
		{
			case 0:PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1500);break;
			case 1:PlayerPrefs.SetInt("Present"+0, PlayerPrefs.GetInt("Present"+0) + 1);break;
			case 2:PlayerPrefs.SetInt("Present"+7, PlayerPrefs.GetInt("Present"+7) + 1);break;
			case 3:PlayerPrefs.SetInt("Present"+1, PlayerPrefs.GetInt("Present"+1) + 1);break;
			case 4:PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 2);break;
			case 5:PlayerPrefs.SetInt("Present"+4, PlayerPrefs.GetInt("Present"+4) + 1);break;
			case 6:PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 10000);break;
			case 7:PlayerPrefs.SetInt("Present"+3, PlayerPrefs.GetInt("Present"+3) + 1);break;
			case 8:PlayerPrefs.SetInt("Present"+2, PlayerPrefs.GetInt("Present"+2) + 1);break;
			case 9:PlayerPrefs.SetInt("Present"+10, PlayerPrefs.GetInt("Present"+10) + 1);break;
		}
		UpdateGold();
		Updatequa();
	}
	public void ReceivedPush()
	{
		PlayerPrefs.SetInt("ReceivedPush",1);
	}
		
	#endregion
	#region win_And_Lose_PlayGame
	bool hienthi;
	public GameObject raw_image_campaign;
	public GameObject raw_image_boss;
	public GameObject X2_Sucset_Result;
	public GameObject Thoat;
	public GameObject firstBonus;
	public watchtoEarnCoins watchToEarnCoin;
	int tiencong;
	public Text tienthudc1;
	#region ControlX2coin
	[Header("Control X2 coin ")]
	public GameObject X2, X2ByVideoBtn, X2foreverNoSaleBtn, X2ForeverSaleBtn;
	public Transform[] X2Position,X2ByVideoPosition,X2Forever;
	public GameObject BuyX2CoinVictoryCampaign, BuyX2CoinVictoryBOSS, NhomX2Boss, AdsX2CoinResult, X2CoinResult;
	#endregion
	public void thoatTest()
	{
		// Shows the exit panel for the fighter test.
		Thoat.gameObject.SetActive(true);
	}
	public void hienthiVictory()
	{
		// In the fighter test no reward is given and the game returns home after 7 s. Otherwise
		// the player is made invincible, fire stops and a campaign or boss victory is settled only
		// if mang is above 0.
		if (!ControlSkin.controlSkin.ISTEST)
		{
			game.vodich();
			Game_state = false;
			Turn_Off_Fire();
			victory.Play();
			if (isplaywithBoss == false)
			{
				if (mang > 0)
				{
					raw_image_campaign.gameObject.SetActive(false);
					player.gameObject.SetActive(true);
					Turn_Off_Fire();
					is_check_time = false;
					PlayerPrefs.SetInt("Q" + 2, PlayerPrefs.GetInt("Q" + 2) + 1);
					tiencong = 0;
					// Clearing the furthest level pays the first-clear reward, raises "level_name"
					// by one and records it in quest key Q1. A replay pays the smaller reward.
					// Both move the level list to that level when its index is above 2.
					if (mandangchon == PlayerPrefs.GetInt("level_name"))
					{
						if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
						{
							tiencong = 1050 + 150 * mandangchon;
						}
						else
						{
							tiencong = (int) ((1050+150*mandangchon)*1.2f);
						}
						PlayerPrefs.SetInt("level_name", mandangchon + 1);
						// The purchase icon shows from "level_name" 4 on.
						if (PlayerPrefs.GetInt("level_name") > 3)
						{
							watchToEarnCoin.BieutuongMuaMenu.gameObject.SetActive(true);
						}
						else
						{
							watchToEarnCoin.BieutuongMuaMenu.gameObject.SetActive(false);
						}
						PlayerPrefs.SetInt("Q" + 1, PlayerPrefs.GetInt("level_name"));
						CC_Interface.Current.LogLevel(mandangchon + 1);
						if (mandangchon > 2)
						{
							UIcontrol.Scroll.transform.localPosition = new Vector3(UIcontrol.Scroll.transform.localPosition.x,-340 * (PlayerPrefs.GetInt("level_name") - 1), UIcontrol.Scroll.transform.localPosition.z);
						}
					}
					else
					{
						if (mandangchon > 2)
						{
							UIcontrol.Scroll.transform.localPosition = new Vector3(UIcontrol.Scroll.transform.localPosition.x,-340 * (mandangchon + 0), UIcontrol.Scroll.transform.localPosition.z);
						}
						if (PlayerPrefs.HasKey("DaMuaGoi30ngay") == false)
						{
							tiencong = 105+15*mandangchon+20;
						}
						else tiencong = (int) ((105+15*mandangchon+20)*1.2f);
					}
					PlayerPrefs.SetInt("gold_daily_quest1", PlayerPrefs.GetInt("gold_daily_quest1") + tiencong);
					UIcontrol.SetQuest();
					UIcontrol.Unlock_Boss();
					// Every fourth level (index 3, 7, 11 …) is a boss level. Its map boss
					// bossInCampaign[index / 4] switches to idle_2 and shows its child 5, and Q5
					// is raised.
					if ((mandangchon + 1) % 4 == 0)
					{
						killBOSS.Play();
						UIcontrol.bossInCampaign[mandangchon / 4].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<Spine.Unity.SkeletonGraphic>().startingAnimation = "idle_2";
						UIcontrol.bossInCampaign[mandangchon / 4].transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<Spine.Unity.SkeletonGraphic>().Initialize(true);
						UIcontrol.bossInCampaign[mandangchon / 4].transform.GetChild(0).GetChild(1).GetChild(5).gameObject.SetActive(true);
						PlayerPrefs.SetInt("Q" + 5, PlayerPrefs.GetInt("Q" + 5) + 1);
					}
					UpdateGold();
					Updatequa();
					StartCoroutine(Wait_for_victory());
				}
			}
			else
			{
				if (mang > 0)
				{
					killBOSS.Play();
					raw_image_boss.gameObject.SetActive(false);
					player.gameObject.SetActive(true);
					Turn_Off_Fire();
					is_check_time = false;
					// "Start_Boss" + boss holds the best difficulty cleared, 0 to 3.
					if (PlayerPrefs.HasKey("Start_Boss" + UIcontrol.showing_boss) == false)
					{
						PlayerPrefs.SetInt("Start_Boss" + UIcontrol.showing_boss, 0);
					}
					BonusCoin = 0;
					tiencong = 0;
					// A clear at a higher difficulty than stored gives gems (1, 3 or 5) and the
					// full gold, Tiendanhboss + 500 × boss index, then stores the new difficulty.
					// A repeat pays 10 % of that plus 20. Boss 2 on difficulty 2 pays 1,500 +
					// 1,000 = 2,500 first time and 270 after that.
					if (UIcontrol.level_start > PlayerPrefs.GetInt("Start_Boss" + UIcontrol.showing_boss))
					{
						if (UIcontrol.level_start == 1)
						{
							PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 1);
							firstBonus.transform.GetChild(0).transform.GetComponent<Text>().text = "1";
						}
						else if (UIcontrol.level_start == 2)
						{
							PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 3);
							firstBonus.transform.GetChild(0).transform.GetComponent<Text>().text = "3";
						}
						else if (UIcontrol.level_start == 3)
						{
							PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") + 5);
							firstBonus.transform.GetChild(0).transform.GetComponent<Text>().text = "5";
						}
						firstBonus.gameObject.SetActive(true);
						PlayerPrefs.SetInt("Start_Boss" + UIcontrol.showing_boss, UIcontrol.level_start);
						tiencong = Tiendanhboss(UIcontrol.level_start) + 500 * UIcontrol.showing_boss;
						if (UIcontrol.level_start == 1)
						{
							PlayerPrefs.SetInt("Q"+6,PlayerPrefs.GetInt("Q"+6)+1);
						}
						if (UIcontrol.level_start == 2)
						{
							PlayerPrefs.SetInt("Q"+7,PlayerPrefs.GetInt("Q"+7)+1);
						}
						if (UIcontrol.level_start == 3)
						{
							PlayerPrefs.SetInt("Q"+8,PlayerPrefs.GetInt("Q"+8)+1);
						}
						CC_Interface.Current.LogEventInt("Boss_"+UIcontrol.showing_boss.ToString(),PlayerPrefs.GetInt("Start_Boss" + UIcontrol.showing_boss));
					}
					else
					{
						firstBonus.gameObject.SetActive(false);
						tiencong = (int) ((Tiendanhboss(UIcontrol.level_start) + 500 * UIcontrol.showing_boss)*0.1f+20);

					}
					PlayerPrefs.SetInt("gold_daily_quest2", PlayerPrefs.GetInt("gold_daily_quest2") + tiencong);
					UIcontrol.SetQuest();
					// totalstar is the sum of stored difficulties over the open bosses and is
					// written on each pass, so the final value holds the full sum.
					int totalstar = 0;
					for (int i = 0; i < UIcontrol.level_boss_open; i++)
					{
						totalstar = totalstar + PlayerPrefs.GetInt("Start_Boss" + i);
						PlayerPrefs.SetInt("totalstar", totalstar);
					}
					GoldVictoryBoss.text = tiencong.ToString("#,##0");
					PlayerPrefs.SetInt("Q"+4,PlayerPrefs.GetInt("Q"+4)+1);
					PlayerPrefs.SetInt("Q"+5,PlayerPrefs.GetInt("Q"+5)+1);
					UIcontrol.Show_Start();
					StartCoroutine(Wait_for_victory_boss());
					CC_Interface.Current.panel = "rank";
					CC_Interface.Current.SubmitScore();
					Debug.Log("DaSubmitScoreVictory");
				}
			}
			UIcontrol.SetQuest();
		}
		else
		{
			Invoke("HomeBtn",7);
		}
	}
	//ShowX2
	void BeginShowX2Coin(int No)
	{
		// No picks the position set: 0 campaign, 1 boss, 2 Endless. The forever-double button has
		// a normal and a sale variant chosen by isSaleX2.
		X2ByVideoBtn.transform.position = X2ByVideoPosition[No].position;
		X2ByVideoBtn.SetActive(true);
		if (!watchToEarnCoin.isSaleX2)
		{
			X2foreverNoSaleBtn.transform.position = X2Forever[No].position;
			X2foreverNoSaleBtn.SetActive(true);
		}
		else
		{
			X2ForeverSaleBtn.transform.position = X2Forever[No].position;
			X2ForeverSaleBtn.SetActive(true);
		}
	}
	public void X2CoinByVideoAllOption()
	{
		// Doubles the reward of the run that just ended, choosing the label and position by mode.
		if (!isEndLess)
		{
			if (!isplaywithBoss)
			{
				X2coinSuccess(tienthudc1,0,tiencong,BonusCoin);
				Debug.Log("X2Campaign");
			}
			else
			{
				X2coinSuccess(GoldVictoryBoss,1,tiencong,BonusCoin);
				Debug.Log("X2Boss");
			}
		}
		else
		{
			X2coinSuccess(ResultCoin, 2, tiencong, BonusCoin);
			Debug.Log("X2Endless");
		}
	}
	void X2coinSuccess(Text Coin, int No, int CoinReward, int BonusCoin)
	{
		// The label shows twice CoinReward plus BonusCoin. CoinReward + BonusCoin is added to gold
		// here, on top of the payment already made by Nhantiencampaign or Wait_for_defeat.
		Coin.text = ((CoinReward * 2) + BonusCoin).ToString("#,##0");
		X2ByVideoBtn.SetActive(false);
		X2foreverNoSaleBtn.SetActive(false);
		X2ForeverSaleBtn.SetActive(false);
		X2.transform.position = X2Position[No].position;
		X2.gameObject.SetActive(true);
		// The badge pops from 5 times its size down to 1 over 0.2 s.
		X2.gameObject.transform.localScale = 5*Vector3.one;
		X2.transform.DOScale(Vector3.one, 0.2f);
		PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + CoinReward + BonusCoin);
		UpdateGold();
	}
	void EndShowX2Coin()
	{
		X2ByVideoBtn.SetActive(false);
		X2foreverNoSaleBtn.SetActive(false);
		X2ForeverSaleBtn.SetActive(false);
		X2.gameObject.SetActive(false);
	}

	//EndX2
	int tienbac;
	[HideInInspector]
	public int Tiendanhboss(int capdo)
	{
		// Difficulty 1, 2 and 3 pay 1,000, 1,500 and 2,500 gold.
		switch (capdo)
		{
			case 1:tienbac = 1000;break;
			case 2:tienbac = 1500;break;
			case 3:tienbac = 2500;break;
		}
		return tienbac;
	}
	private void Nhantiencampaign()
	{
		// Pays tiencong plus BonusCoin into gold; the display is refreshed only when the coins
		// source is set.
		PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + tiencong + BonusCoin);
		if (coins != null)
		{
			UpdateGold();
		}
	}
	IEnumerator Wait_for_victory_boss()
	{
		// Timeline after a boss kill: 6 s, optional ad, dark overlay, the player flies 15 units up
		// over 1 s, 0.5 s until the panel, 0.2 s until the rate prompt and buttons, 0.5 s until
		// payment. Without the "x2coin" key the double offer is shown; with it the doubling is
		// applied at once.
		yield return new WaitForSeconds(6);
		if (watchToEarnCoin.ShowAdsBefore == 1)
		{
			ShowAds();
		}
		Dark_ground_ingame.gameObject.SetActive(true);
		coin_total.gameObject.SetActive(true);
		player.gameObject.GetComponent<PlayerControll>().iscontrol = false;
		player.transform.DOMove(new Vector3(player.transform.position.x, player.transform.position.y + 15, 0), 1f).SetEase(Ease.Linear);
		Turn_Off_Fire();
		hienthi = true;
		yield return new WaitForSeconds(0.5f);
		VictoryPanel_Boss.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		if (PlayerPrefs.GetInt("level_name") > 3)
		{
			Rate();
		}
		time_total_boss_vic.text = time_level.ToString();
		for (int i = 0; i < 3; i++)
		{
			three_Btn_on_victory_boss[i].gameObject.SetActive(true);
		}
		yield return new WaitForSeconds(0.5f);
		Nhantiencampaign();
		if (!PlayerPrefs.HasKey("x2coin"))
		{
			BeginShowX2Coin(1);
		}
		else
		{
			X2coinSuccess(GoldVictoryBoss,1,tiencong,BonusCoin);
		}
		Turn_Off_Fire();
	}
	IEnumerator Wait_for_victory()
	{
		float timewait1;
		// Boss levels wait 6 s before the panel, other levels 2 s.
		if ((mandangchon + 1) % 4 == 0)
		{
			timewait1 = 6;
		}
		else
		{
			timewait1 = 2;
		}
		if (watchToEarnCoin.ShowAdsBefore == 1)
		{
			ShowAds();
		}
		yield return new WaitForSeconds(timewait1);
		coin_total.gameObject.SetActive(true);
		player.gameObject.GetComponent<PlayerControll>().iscontrol = false;
		player.transform.DOMove(new Vector3(player.transform.position.x, player.transform.position.y + 15, 0), 1f).SetEase(Ease.Linear);
		Turn_Off_Fire();
		hienthi = true;
		yield return new WaitForSeconds(0.5f);
		VictoryPanel.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		#region SetGold
		if (PlayerPrefs.GetInt("level_name") == 1)
		{
			UIcontrol.Set_gold_daily();
		}
		#endregion
		scoreVictory.text = score.ToString("#,##0");
		yield return new WaitForSeconds(0.5f);
		// Time bonus in integer steps: 1000 / seconds, times 100. A 40 s clear gives 25 × 100 =
		// 2,500, added to the score for the total and the high score.
		int bonus = 1000 / (time_level);
		Add(0, bonus * 100, bonus_victory, 100);
		int total = score + bonus * 100;
		total_victory.text = total.ToString("#,##0");
		yield return new WaitForSeconds(0.3f);

		if (PlayerPrefs.GetInt("level_name") > 3)
		{
			Rate();
		}
		// The level high score keeps the best total, and "totalscore" sums the high scores of
		// levels 0 to 19 only before it is submitted.
		if (PlayerPrefs.GetInt("highscore" + mandangchon) < total)
		{
			PlayerPrefs.SetInt("highscore" + mandangchon, total);
		}
		int tongdiem = 0;
		for (int s = 0; s < 20; s++)
		{
			tongdiem = tongdiem + PlayerPrefs.GetInt("highscore" + s);
		}
		PlayerPrefs.SetInt("totalscore", tongdiem);
		CC_Interface.Current.panel = "rank";
		CC_Interface.Current.SubmitScore();
		Debug.Log("DaSubmitScoreVictory");
		high_score.text = "" + PlayerPrefs.GetInt("highscore" + mandangchon).ToString("#,##0");

		yield return new WaitForSeconds(0.3f);

		tienthudc1.text = (tiencong + BonusCoin).ToString("#,##0");
		Nhantiencampaign();
		if (!PlayerPrefs.HasKey("x2coin"))
		{
			BeginShowX2Coin(0);
		}
		else
		{
			X2coinSuccess(tienthudc1,0,tiencong,BonusCoin);
		}
		Turn_Off_Fire();
	}
	void Reset_text()
	{
		// Clears every result label so a new end screen does not show the last run's numbers.
		scoreVictory.text = string.Empty;
		time_total.text = string.Empty;
		bonus_victory.text = string.Empty;
		total_victory.text = string.Empty;
		high_score.text = string.Empty;
		total_defeat.text = string.Empty;
		high_score_loss.text = string.Empty;
		coin_lost.text = string.Empty;
		ResultWave.text = string.Empty;
		ResultHighWave.text = string.Empty;
		ResultCoin.text = string.Empty;
	}
	#endregion
	#region Coin_Qua
	public void Updatequa()
	{
		// Copies each stored present count into both label sets, so both arrays need
		// Type_off_present_inthis_version entries.
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			Text hienThi2 = soluongqua2[i];
			int soLuong = PlayerPrefs.GetInt("Present" + i);
			string noiDung = soLuong.ToString("#,##0");
			soluongqua[i].text = noiDung;
			hienThi2.text = noiDung;
		}
	}
	#endregion
	#region use present
	public void Kiemtraquadangco2(int a)
	{
		// Taking an item costs 2^k units, where k is how often it was already taken this run: 1,
		// then 2, then 4. If that many are owned they are taken at once. Otherwise the buy panel
		// offers exactly that quantity at Price × 2^k, and the mini shop shows the one-unit price.
		sothutuqua = a;
		Price_of_present();
		if (PlayerPrefs.GetInt("Present" + a) >= ((int)(Mathf.Pow(2, soluongbam[sothutuqua]))))
		{
			TruQua();
		}
		else
		{
			if (!miniShop.activeSelf)
			{
				BuyPanel.gameObject.SetActive(true);
				loaiItem2.transform.GetChild(a).gameObject.SetActive(true);
				soLuongSapMua.text = ((int)Mathf.Pow(2, soluongbam[sothutuqua])).ToString();
				giaItem2.text = ((Price) * (int)Mathf.Pow(2, soluongbam[sothutuqua])).ToString("#,##0");
			}
			else
			{
				BuyPanelMiniShop.gameObject.SetActive(true);
				loaiItem.transform.GetChild(a).gameObject.SetActive(true);
				giaItemText.text = Price.ToString("#,##0");
			}
		}
		Updatequa();
	}
	void TruQua()
	{
		// The stored count drops by the current cost before the use counter rises, so the next use
		// of the same item costs twice as much.
		PlayerPrefs.SetInt("Present" + sothutuqua, PlayerPrefs.GetInt("Present" + sothutuqua) - (int)Mathf.Pow(2, soluongbam[sothutuqua]));
		soluongbam[sothutuqua] = soluongbam[sothutuqua] + 1;
		checkItems2[sothutuqua].gameObject.SetActive(true);
		checkItems[sothutuqua].gameObject.SetActive(true);
		ItemBTN2[sothutuqua].gameObject.SetActive(false);
		ItemBTN[sothutuqua].gameObject.SetActive(false);
		#region Use Qua 2
		Present_On_Start2(sothutuqua);
		#region Khieu khich hanh vi khi mua 2 do trong 1 lan
		// Items 5 to 10 switch the plane. Taking one gives back any other plane item already
		// marked, so only one plane switch is pending.
		if (sothutuqua >= 5)
		{
			for (int i = 5; i < 11; i++)
			{
				if (i != sothutuqua)
				{
					if (checkItems2[i].activeSelf)
					{
						DonUsesItem2(i);
					}
				}
			}
		}
		#endregion
		#endregion
		if (miniShop.activeSelf)
		{
			panel_buy_plane.SetActive(false);
		}
	}
	private void Tattrunggian()
	{
		AniShopInGame.gameObject.SetActive(false);
	}
	public void Present_On_Start2(int num)
	{
		// Marks item num to be applied by TrungGianMiniShop.
		quasudung[num] = true;
	}
	public void Present_On_Stop2(int num)
	{
		quasudung[num] = false;
	}
	IEnumerator TrungGianMiniShop(bool isMini)
	{
		#region Hanh vi cua qua 2
		// From the mini shop it waits 2.1 s of scaled time before applying. It then applies every
		// flagged item once: bullet level, power, one more mang, missiles, shield or a plane
		// switch for items 5 to 10. It clears all flags afterwards.
		float timeminiShop;
		if (isMini)
		{
			timeminiShop = 2.1f;
		}
		else
		{
			timeminiShop = 0;
		}
		yield return new WaitForSeconds(timeminiShop);
		if (quasudung[0])
		{
			CC_Interface.Current.LogEventString("BuyB");
			Addition_Bullet(1);
		}
		if (quasudung[1])
		{
			CC_Interface.Current.LogEventString("BuyP");
			Turn_On_StatePow();
		}
		if (quasudung[2])
		{
			mang = mang + 1;
			Updatemang();
		}
		if (quasudung[3])
		{
			newTenlua.gameObject.SetActive(true);
			newTenlua2.gameObject.SetActive(true);
		}
		if (quasudung[4])
		{
			newKhien.gameObject.SetActive(true);
			newKhien.GetComponent<Button>().enabled = true;
			newKhien2.gameObject.SetActive(true);
			newKhien.GetComponent<Button>().enabled = true;
		}
		if (quasudung[5])
		{
			Translate_Type_Player(1);
		}
		if (quasudung[6])
		{
			Translate_Type_Player(2);
		}
		if (quasudung[7])
		{
			Translate_Type_Player(3);
		}
		if (quasudung[8])
		{
			Translate_Type_Player(4);
		}
		if (quasudung[9])
		{
			Translate_Type_Player(5);
		}
		if (quasudung[10])
		{
			Translate_Type_Player(6);
		}
		for (int i = 0; i < 11; i++)
		{
			if (quasudung[i] == true)
			{
				quasudung[i] = false;
			}
		}
		#endregion
	}
	public void QuayLaiManChoi(bool isMini)
	{
		// Restarts the run state and applies the chosen items after the shop closes.
		if (PlayerPrefs.HasKey("begindaily"))
		{
            UIcontrol.click.Play();
        }
        Game_state = true;
		StartCoroutine(TrungGianMiniShop(isMini));
	}
	public void ResetItem_Text()
	{
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			loaiItem.transform.GetChild(i).gameObject.SetActive(false);
		}
		giaItemText.text = string.Empty;
	}
	public void ResetItem2_Text()
	{
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			loaiItem2.transform.GetChild(i).gameObject.SetActive(false);
		}
		giaItem2.text = string.Empty;
	}
	private void datlaiitem()
	{
		// Unmarks every item and shows its button again; the second version also restores the text
		// groups and hides the unlock backgrounds.
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			checkItems[i].gameObject.SetActive(false);
			ItemBTN[i].gameObject.SetActive(true);
		}
	}
	private void datlaiitem2()
	{
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			checkItems2[i].gameObject.SetActive(false);
			ItemBTN2[i].gameObject.SetActive(true);
			GroupText[i].gameObject.SetActive(true);
			nenMoItem[i].gameObject.SetActive(false);
		}
	}
	public void TatChucnangKhisudung(bool isMini)
	{
		// Unmarks taken items and shows their unlock background. Outside the mini shop, time runs
		// at 0.1 while this screen is up.
		for (int i = 0; i < Type_off_present_inthis_version; i++)
		{
			if (checkItems2[i].activeSelf)
			{
				checkItems2[i].gameObject.SetActive(false);
				ItemBTN2[i].gameObject.SetActive(true);
				nenMoItem[i].gameObject.SetActive(true);
			}
		}
		#region NewText
		if (!isMini)
		{
		Time.timeScale=0.1f;
		}
		#endregion
	}
	public void YesOrNo2()
	{
		// Gold must be strictly greater than Price × 2^k. The units are added, paid for and taken
		// straight away through TruQua. Without enough gold, buymore1 opens while time runs and
		// buymore3 opens while paused.
		if (PlayerPrefs.GetInt("gold") > Price * (int)Mathf.Pow(2, soluongbam[sothutuqua]))
		{
			UIcontrol.sound_gold.Play();
			PlayerPrefs.SetInt("Present" + sothutuqua, PlayerPrefs.GetInt("Present" + sothutuqua) + ((int)(Mathf.Pow(2, soluongbam[sothutuqua]))));
			Price_of_present();
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - (Price) * (int)Mathf.Pow(2, soluongbam[sothutuqua]));
			ResetItem2_Text();
			for (int i = 0; i < loaiItem.transform.childCount; i++)
			{
				loaiItem.transform.GetChild(i).gameObject.SetActive(false);
			}
			TruQua();
			Updatequa();
			UpdateGold();
		}
		else if(Time.timeScale != 0)
		{
			buymore1.gameObject.SetActive(true);
			UIcontrol.click.Play();
		}
		else
		{
			buymore3.gameObject.SetActive(true);
			UIcontrol.click.Play();
		}
	}
	public void Khongsudungqua()
	{
		// Walks all eleven items, so checkItems2 must have eleven entries even though only
		// Type_off_present_inthis_version are reset elsewhere.
		for (int i = 0; i < 11; i++)
		{
			if (checkItems2[i].activeSelf)
			{
				DonUsesItem2(i);
			}
		}
	}
	public void DonUsesItem2(int a)
	{
		// The use counter goes down first, so the refund is 2 to the new count, which equals what
		// the last take cost. A counter of 2 drops to 1 and gives back 2 units.
		soluongbam[a] = soluongbam[a] - 1;
		PlayerPrefs.SetInt("Present" + a, PlayerPrefs.GetInt("Present" + a) + ((int)(Mathf.Pow(2, soluongbam[a]))));
		checkItems2[a].gameObject.SetActive(false);
		checkItems[a].gameObject.SetActive(false);
		ItemBTN[a].gameObject.SetActive(true);
		ItemBTN2[a].gameObject.SetActive(true);
		#region New
		Present_On_Stop2(a);
		#region Khong su dung tieu hao dans va khien
		if (a >= 5)
		{
			Present_On_Stop2(a);
		}
		#endregion
		#endregion
		Updatequa();

	}
	private void Price_of_present()
	{
		// Unit prices by item index 0 to 10; any other index keeps the last price.
		switch (sothutuqua)
		{
			case 0:Price = 1500;break;
			case 1:Price = 3000;break;
			case 2:Price = 7500;break;
			case 3:Price = 6000;break;
			case 4:Price = 4500;break;
			case 5:Price = 750;break;
			case 6:Price = 750;break;
			case 7:Price=2500;break;
			case 8:Price=4500;break;
			case 9:Price=6000;break;
			case 10:Price=7500;break;
		}
	}
	#endregion
	#region buttonMenu
	public void HomeBtn()
	{
		// Ends any run or end screen and returns to the home menu. All coroutines stop, pools are
		// emptied, the boss and level objects are hidden or destroyed, panels close, temporary
		// skins reset and all DOTween tweens are rewound.
		if (watchToEarnCoin.ShowAdsBefore==0 && !ControlSkin.controlSkin.ISTEST)
		{
			ShowAds();
		}
		UIcontrol.Sound_muscic_nomal();
		Game_state = false;
		game.CancelInvoke("bat");
		coin_total.gameObject.SetActive(false);
		StopAllCoroutines();
		ObjectPool.RecycleAll();
		Destroy_item_bullet();
		Thoat.gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].transform.GetChild(0).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].transform.GetChild(1).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].transform.GetChild(2).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].gameObject.SetActive(false);
		score = 0;
		BonusCoin = 0;
		// The home menu opens unless the fighter test was started from the open big shop.
		if (!ControlSkin.controlSkin.ISTEST || !UIcontrol.Big_Shop.activeSelf)
		{
			menu_home.gameObject.SetActive(true);
		}
		ControlSkin.controlSkin.ISTEST = false;
		Default_State();
		Disable_levelmap();
		is_check_time = false;
		time_level = 0;
		Result.SetActive(false);
		VictoryPanel_Boss.gameObject.SetActive(false);
		VictoryPanel.gameObject.SetActive(false);
		GamOverPanel_Boss.SetActive(false);
		GameOverPanel.SetActive(false);
		raw_image_boss.gameObject.SetActive(false);
		raw_image_campaign.gameObject.SetActive(false);
		UIcontrol.tatinGame_BatMenuChuan();
		for (int i = 0; i < 7; i++)
		{
			ControlSkin.controlSkin.sohieuskinTamthoi[i] = 0;
		}
		ControlSkin.controlSkin.ShopBTN.SetActive(true);
		nentrong.gameObject.SetActive(false);
		#region ResetPrice
		DOTween.RewindAll(true);
		#endregion
		#region JalnolioUng
		if (ControlSkin.controlSkin.isJalnolioUng)
		{
			ControlSkin.controlSkin.jalnolioUng.SetActive(true);
		}
		else
		{
			ControlSkin.controlSkin.jalnolioUng.SetActive(false);
		}
		#endregion
		isEndLess = false;
	}
	public void Replay_this_level()
	{
		// Endless reshuffles its wave order before the rebuild. Unlike Khoidong, batdauchoi runs
		// before hoisinh here: Endless first adds two spare lives, then hoisinh spends one.
		if (watchToEarnCoin.ShowAdsBefore == 0)
		{
			ShowAds();
		}
		if (isEndLess)
		{
			thongtinwave2.GetComponent<ImportXMLParent>().XepRanDom();
		}
		Game_state = false;
		coin_total.gameObject.SetActive(false);
		#region r SetLAi Gia Tien
		DOTween.RewindAll(true);
		#endregion
		score = 0;
		BonusCoin = 0;
		Resume();
		Play_again();
		Default_State();
		Disable_levelmap();
		is_check_time = false;
		time_level = 0;
		GameOverPanel.SetActive(false);
		Result.gameObject.SetActive(false);
		batdauchoi();
		hoisinh();
	}
	public void Before_Replay_this_level()
	{
		// Counts replays in "Count_replay". When StepJumpPressReplay is not 0, a count above 4
		// that divides by it picks one of three offers at random; with a step of 3 that happens at
		// counts 6, 9 and 12. An offer not yet bought is shown and the replay waits for
		// DontBuyOffer; otherwise the replay goes ahead.
		int a = PlayerPrefs.GetInt("Count_replay");
		PlayerPrefs.SetInt("Count_replay",a+1);
		Debug.Log("SoLanRePlay  "+ a);
		if (watchToEarnCoin.StepJumpPressReplay != 0)
		{
			if (a >4 && a % watchToEarnCoin.StepJumpPressReplay == 0)
			{
				switch (Random.Range(0,3))
				{
					case 0: if (!PlayerPrefs.HasKey("StartOffer")) {checkOffer.panelOffer[0].SetActive(true); return;} break;
					case 1: if (!PlayerPrefs.HasKey("GreatOffer")) {checkOffer.panelOffer[1].SetActive(true); return;} break;
					case 2: if (!PlayerPrefs.HasKey("SuperOffer")) {checkOffer.panelOffer[2].SetActive(true); return;} break;
				}
				CheckIsBoss();
			}
			else
			{
				CheckIsBoss();
			} 
		}
		else
		{
			CheckIsBoss();
		}
	}
	void CheckIsBoss()
	{
		if (isplaywithBoss)
		{
			Replay_this_level_boss();
		}
		else
		{
			Replay_this_level();
		}
	}
	public void DontBuyOffer(GameObject myPanel)
	{
		// Closing an offer continues the pending replay unless the level menu is open.
		myPanel.SetActive(false);
		if (!checkOffer.MenuLevel.activeSelf)
		{
			CheckIsBoss();
		}
	}
	public void Replay_this_level_boss()
	{
		if (watchToEarnCoin.ShowAdsBefore == 0)
		{
			ShowAds();
		}
		Game_state = false;
		#region r SetLAi Gia Tien
		DOTween.RewindAll(true);
		#endregion
		coin_total.gameObject.SetActive(false);
		// Hides the boss, recycles only group 0's enemies, resets state and restarts the same
		// difficulty after 1 s through replay_with_boss.
		listboss[UIcontrol.showing_boss].transform.GetChild(0).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].transform.GetChild(1).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].transform.GetChild(2).gameObject.SetActive(false);
		listboss[UIcontrol.showing_boss].gameObject.SetActive(false);
		StopAllCoroutines();
		for (int i = 0; i < groupenemy[0].transform.childCount; i++)
		{
			ObjectPool.Recycle(groupenemy[0].transform.GetChild(i).gameObject);
		}
		Default_State();
		GamOverPanel_Boss.SetActive(false);
		is_check_time = false;
		time_level = 0;
		StartCoroutine(replay_with_boss());
		Game_state = true;
	}
	public void Next_Level()
	{
		if (watchToEarnCoin.ShowAdsBefore == 0)
		{
			ShowAds();
		}
		Game_state = false;
		score = 0;
		BonusCoin = 0;
		Resume();
		Play_again();
		UIcontrol.tatingame_batmenu(true);
		ObjectPool.RecycleAll();
		Default_State();
		Disable_levelmap();
		is_check_time = false;
		time_level = 0;
		GameOverPanel.SetActive(false);
		level.text = "LEVEL  " + (mandangchon + 1).ToString();
		level1.text = "Level: " + (mandangchon + 1).ToString();
		coin_total.gameObject.SetActive(false);
		if (mandangchon >= 20)
		{
			nentrong.gameObject.SetActive(false);
		}
		// After a boss level (index + 1 divisible by 4) nothing is opened. Otherwise luachontenman
		// gets code index + 2, which is the code of the following level.
		if ((mandangchon + 1) % 4 != 0)
		{
			luachontenman(mandangchon + 2);
		}
	}
	private IEnumerator replay_with_boss()
	{
		// The 1 s wait lets the teardown finish before the difficulty button handler is called
		// again.
		yield return new WaitForSeconds(1f);
		#region r SetLAi Gia Tien
		DOTween.RewindAll(true);
		#endregion
		is_check_time = true;
		if (UIcontrol.level_start == 1)
		{
			UIcontrol.Press_Easy();
		}
		else if (UIcontrol.level_start == 2)
		{
			UIcontrol.PressMedium();
		}
		else if (UIcontrol.level_start == 3)
		{
			UIcontrol.PressHard();
		}
	}
	public void Khieuchienboss(int capdo)
	{
		// Boss runs start at bullet level 13, which Addition_Bullet later clamps to the plane's
		// cap. The level label is (boss + 1) × 4, so boss 2 shows "Level : 12".
		dan = 13;
		time_level = 0;
		is_check_time = true;
		StartCoroutine(Time_On_Level());
		raw_image_boss.gameObject.SetActive(true);
		SetParentOfBoss(capdo);
		listboss[UIcontrol.showing_boss].SetActive(true);
		Level_boss.text = "Level : " + ((UIcontrol.showing_boss + 1) * 4).ToString();
	}
	private void SetParentOfBoss(int capdo)
	{

		GameObject BossChinh = listboss[UIcontrol.showing_boss].transform.GetChild(1).gameObject;
		// Health is 4000, 5000 or 6000 times (boss index + 1) for difficulty 0, 1 or 2, so boss 2
		// on difficulty 2 has 18,000.
		switch (capdo)
		{
			case 0:BossChinh.gameObject.GetComponent<EnemyLevel1_2>().health = 4000 + UIcontrol.showing_boss * 4000;BossChinh.gameObject.GetComponent<EnemyLevel1_2>().dokhoBoss = 0;break;
			case 1:BossChinh.gameObject.GetComponent<EnemyLevel1_2>().health = 5000 + UIcontrol.showing_boss * 5000;BossChinh.gameObject.GetComponent<EnemyLevel1_2>().dokhoBoss = 1;break;
			case 2:BossChinh.gameObject.GetComponent<EnemyLevel1_2>().health = 6000 + UIcontrol.showing_boss * 6000;BossChinh.gameObject.GetComponent<EnemyLevel1_2>().dokhoBoss = 2;break;
		}
	}
	public void Disable_levelmap()
	{
		// Destroy takes effect at the end of the frame, so the old level is still present for the
		// rest of this frame.
		if (parent_of_level_map.transform.childCount != 0)
		{
			Destroy(parent_of_level_map.transform.GetChild(0).gameObject);
		}
	}
	public void Play_again()
	{
		is_check_time = false;
		time_level = 0;
		VictoryPanel.gameObject.SetActive(false);
		coin_total.gameObject.SetActive(false);
	}
	public void NextLevel_BOSS()
	{
		score = 0;
		BonusCoin = 0;
		time_level = 0;
		time_text.text = string.Empty;
		time_text_boss.text = string.Empty;
		UpdateScore();
		UpdateCoinBonus();
		Reset_text();
		VictoryPanel_Boss.SetActive(false);
		player.GetComponent<PlayerControll>().iscontrol = true;
		coin_total.gameObject.SetActive(false);
		Default_State();
		nentrong.gameObject.SetActive(false);
		boss_image.gameObject.SetActive(true);
	}
	public void Destroy_item_bullet()
	{
		// Recycles pooled objects and returns the children of luutru3's first child to the bullet
		// pool.
		ObjectPool.RecycleAll();
		if (luutru3.transform.childCount != 0)
		{
			int dem = luutru3.transform.GetChild(0).childCount;
			for (int i = 0; i < dem; i++)
			{
				UbhSingletonMonoBehavior<UbhObjectPool>.Instance.ReleaseGameObject(luutru3.transform.GetChild(0).GetChild(i).gameObject, false);
			}
		}
	}
	public void HideImagePlayer()
	{
		for (int i = 0; i < 7; i++)
		{
			play[i].gameObject.SetActive(false);
		}
	}
	public void ShowImagePlayer(int a)
	{
		// Records the plane type and shows only its image.
		loaibaybay = a;
		HideImagePlayer();
		play[a].gameObject.SetActive(true);
	}
	public void hoisinh()
	{
		// Spends one mang and hides the player at (0, -4). While any remain, Endless halves dan
		// rounding up (7 becomes 4, 6 becomes 3), other modes lose one level, and the player comes
		// back after 2 s. At 0 the run stops and the revive popup opens.
		Time.timeScale=1;
		mang = mang - 1;
		Updatemang();
		power = false;
		Turn_Off_Fire();
		HideImagePlayer();
		player.transform.position = new Vector3(0, -4, 0);
		player.gameObject.SetActive(false);
		Updatemang();
		if (mang > 0)
		{
			Game_state = true;
			if (isEndLess)
			{
				if (dan % 2 == 1)
				{
					dan = (dan + 1) / 2;
				}
				else dan = dan / 2;
			}
			else
			{
				dan--;
			}
			StartCoroutine(waitspaw());
		}
		else
		{
            Game_state = false;
			player_die.Play();
			defeat.Play();
			SauKhiChet();
		}
	}
	void SauKhiChet()
	{
        PopUpSauKhiChet.SetActive(true);
        // The first death offers a gold revive and an ad. Later deaths price the revive in gems
        // and show the ad only when the "FreeUser" key exists.
        if (solandunghoisinh == 0)
		{
			anhgemHoiSinh.sprite = goldImage;
			GoldHoiSinh.text = SetTienHoiSinh().ToString("#,##0");
			QuangCaoHoiSinh.gameObject.SetActive(true);
		}
		else
		{
			if (PlayerPrefs.HasKey("FreeUser"))
			{
				QuangCaoHoiSinh.gameObject.SetActive(true);
			}
			else
			{
				QuangCaoHoiSinh.gameObject.SetActive(false);
			}
			anhgemHoiSinh.sprite = gemImage;
			GoldHoiSinh.text = SetGem().ToString("#,##0");
		}
	}
	public void TuChoiHoiSinh()
	{
        // Declining the revive goes to the campaign or boss defeat screen.
        PopUpSauKhiChet.SetActive(false);
        if (!isplaywithBoss)
		{
			_PlayerDied();
		}
		else
		{
			Died_on_BOSS();
		}
	}
	#region Menu Tutorial Upgradde

	void BeginTutorialUpgrade(int type)
	{
		// Shows the upgrade tutorial once ever, 0.5 s after the defeat panel.
		if (!PlayerPrefs.HasKey("TutorialUpgrade"))
		{
			PlayerPrefs.SetInt("TutorialUpgrade", 1);
			StartCoroutine(ShowTutorial(type));
		}
	}
	IEnumerator ShowTutorial(int type)
	{
		yield return  new WaitForSeconds(0.5f);
		tutorialUpgradePanel.SetActive(true);
		tutorialUpgradeScript.TypeOfBtn = type;
	}
	#endregion
	void Rate()
	{
		// Until "darate" is set, each call counts a win in "sovan" and opens the rate panel on
		// counts 2, 7, 12 and so on.
		if (!PlayerPrefs.HasKey("darate"))
		{
			PlayerPrefs.SetInt("sovan",PlayerPrefs.GetInt("sovan")+1);
			if (PlayerPrefs.GetInt("sovan") >= 2 && (PlayerPrefs.GetInt("sovan") - 2) % 5 == 0)
			{
				RatePanel.gameObject.SetActive(true);
				isShowRate = true;
			}
			else isShowRate = false;
		}
		else isShowRate = false;
	}
	public void DaRate()
	{
		PlayerPrefs.SetInt("darate",1);
	}
	IEnumerator waitspaw()
	{
		// Clears playerdied at once so Change_Status may act, then after 2 s re-enables the
		// player, re-arms its gun at the current dan, makes it invincible and clears the shared
		// death flag.
		playerdied = false;
		yield return new WaitForSeconds(2.0f);
		player.gameObject.SetActive(true);
		Addition_Bullet(0);
		ShowImagePlayer(loaibaybay);
		game.vodich();
		Done_DestroyByContact.isDie = false;
		Updatemang();
	}
	public void congmang(int newScoreValue)
	{
		mang = mang + newScoreValue;
		Updatemang();
	}
	void Died_on_BOSS()
	{
		raw_image_boss.gameObject.SetActive(false);
		playerdied = true;
		UIcontrol.Show_Start();
		StartCoroutine(wait_for_defeat_boss());
	}

	void ShowAds()
	{
		// An interstitial plays on levels LevelFirstShowAds, then every LevelNextShowAds after it;
		// with 5 and 3 that is levels 5, 8 and 11.
		if (PlayerPrefs.GetInt("level_name") >= watchToEarnCoin.LevelFirstShowAds && watchToEarnCoin.LevelNextShowAds > 0
			&& (PlayerPrefs.GetInt("level_name") - watchToEarnCoin.LevelFirstShowAds) % watchToEarnCoin.LevelNextShowAds == 0)
		{
			CC_Interface.Current.ShowInterstitialAd();
			Debug.Log("HienThiQuangCao");
		}
	}
	IEnumerator wait_for_defeat_boss()
	{
		// Boss defeat screen: panel, one-time tutorial, die counter, a push request on the third
		// defeat when the rate panel was not shown, and the revive button priced in gold on the
		// first death or in gems after that. The score is then submitted.
		nentrong2.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		if (watchToEarnCoin.ShowAdsBefore == 1)
		{
			ShowAds();
		}
		GamOverPanel_Boss.gameObject.SetActive(true);
		BeginTutorialUpgrade(1);
		PlayerPrefs.SetInt("countDie", PlayerPrefs.GetInt("countDie") + 1);
		yield return new WaitForSeconds(0.4f);
		coin_total.gameObject.SetActive(true);
		Dark_ground_ingame.gameObject.SetActive(true);
		solanhienthi = solanhienthi + 1;
		if (!isShowRate)
		{
			if (solanhienthi == 3)
			{
				CC_Interface.Current.EnablePush();
			}
		}
		time_total_boss.text = time_level.ToString();
		yield return new WaitForSeconds(0.1f);
		nentrong2.gameObject.SetActive(false);
		four_btn_on_Defeat_Boss[0].gameObject.SetActive(true);
		if (solandunghoisinh == 0)
		{
			four_btn_on_Defeat_Boss[1].gameObject.SetActive(true);
			GoldToContinueBoss.text = SetTienHoiSinh().ToString("#,##0");
			anhgemBoss.sprite = goldImage;
		}
		else
		{
			anhgemBoss.sprite = gemImage;
			GoldToContinueBoss.text = SetGem().ToString("#,##0");
		}
		four_btn_on_Defeat_Boss[2].gameObject.SetActive(true);
		four_btn_on_Defeat_Boss[3].gameObject.SetActive(true);
		CC_Interface.Current.panel = "rank";
		CC_Interface.Current.SubmitScore();
		Debug.Log("DaSubmitScoreDefeat");
	}
	public void _PlayerDied()
	{
		// Stops the campaign view and fire and shows the defeat screen.
		raw_image_campaign.gameObject.SetActive(false);
		playerdied = true;
		Turn_Off_Fire();
		StartCoroutine(Wait_for_defeat());
	}
	#region EndLess
	int HightestWaveEndless(int a)
	{
		// Rounds the highest wave down to tens for values 0 to 59, so 27 becomes 20.
		if (a < 10)
		{
			wave = 0;
		}
		else if (a >= 10 && a < 20)
		{
			wave = 10;
		}
		else if (a >= 20 && a < 30)
		{
			wave = 20;
		}
		else if (a >= 30 && a < 40)
		{
			wave = 30;
		}
		else if (a >= 40 && a < 50)
		{
			wave = 40;
		}
		else if (a >= 50 && a < 60)
		{
			wave = 50;
		}
		return wave;
	}
	#endregion
	IEnumerator Wait_for_defeat()
	{
		#region Check Endless
		// Campaign shows the score defeat panel; Endless shows the wave result panel.
		if (!isEndLess)
		{
			DF_Score_Title.text = "Total Score:";
			DF_High_Score_Title.text = "High Score:";
			DF_Coin_title.text = "Coins:";
			GameOverPanel.gameObject.SetActive(true);
			BeginTutorialUpgrade(0);
		}
		else
		{
			Result.gameObject.SetActive(true);
		}
		#endregion
		yield return new WaitForSeconds(0.1f);
		if (watchToEarnCoin.ShowAdsBefore == 1)
		{
			ShowAds();
		}
		tiencong = 0;
		coin_total.gameObject.SetActive(true);
		HideImagePlayer();
		Dark_ground_ingame.gameObject.SetActive(true);
		PlayerPrefs.SetInt("countDie", PlayerPrefs.GetInt("countDie") + 1);
		yield return new WaitForSeconds(0.5f);

		solanhienthi = solanhienthi + 1;
		if (!isShowRate)
		{
			if (solanhienthi == 3)
			{
				CC_Interface.Current.EnablePush();
			}
		}
		_endScoreText.text = score.ToString();
		yield return new WaitForSeconds(0.2f);
		Add(0, time_level, time_total_lost, 1);
		yield return new WaitForSeconds(0.2f);
		#region Check Endless
		if (!isEndLess)
		{
			// A campaign loss pays no gold and keeps the best score per level.
			int total = score;
			total_defeat.text = total.ToString("#,##0");
			if (PlayerPrefs.GetInt("highscore" + mandangchon) < total)
			{
				PlayerPrefs.SetInt("highscore" + mandangchon, total);
			}
			high_score_loss.text = PlayerPrefs.GetInt("highscore" + mandangchon).ToString("#,##0");
			yield return new WaitForSeconds(0.1f);
			coin_lost.text = "0";

		}
		else
		{
			int total = sohieuROUND;
			ResultWave.text = total.ToString("#,##0");
			if (PlayerPrefs.GetInt("highscore" + 200) < total)
			{
				PlayerPrefs.SetInt("highscore" + 200, total);
				UpdateHighWave();
			}
			CC_Interface.Current.LogEventInt("HighestWaveEndless", PlayerPrefs.GetInt("highscore" + 200));
			ResultHighWave.text = PlayerPrefs.GetInt("highscore" + 200).ToString("#,##0");
			yield return new WaitForSeconds(0.1f);
			// Endless pays (int)(70 × (n - 1) × (1 + 0.1 × (n - 1))) for n waves reached: 11 waves
			// give 70 × 10 × 2 = 1,400, and a single wave gives 0. A new highest wave redraws the
			// milestone rows.
			tiencong = (int)(70 * (sohieuROUND - 1) * (1 + 0.1f * (sohieuROUND - 1)));
			ResultCoin.text = tiencong.ToString();
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + tiencong);
			UpdateGold();
			if (!PlayerPrefs.HasKey("x2coin"))
			{
				BeginShowX2Coin(2);
			}
			else
			{
				X2coinSuccess(ResultCoin,2,tiencong, BonusCoin);
			}
		}
		#endregion
		four_btn_on_Defeat[2].gameObject.SetActive(true);
		four_btn_on_Defeat[3].gameObject.SetActive(true);
		CC_Interface.Current.panel = "rank";
		CC_Interface.Current.SubmitScore();
		Debug.Log("DaSubmitScoreDefeat");
	}

	#region HoiSinh
	float SetTienHoiSinh()
	{
		float tien;
		// Revive gold rises with use: the set amount first, then 2,000, 4,000, 8,000 and 10,000
		// from the fifth on.
		switch (solandunghoisinh)
		{
			case 0:
				tien = watchToEarnCoin.Revival_Gold_Number;
				break;
			case 1:
				tien = 2000;
				break;
			case 2:
				tien = 4000;
				break;
			case 3:
				tien = 8000;
				break;
			default:
				tien = 10000;
				break;
		}
		return tien;
	}
	int SetGem()
	{
		// Gem revive price is revives used times Revival_Gems_Number; with 5 per step the second
		// revive costs 5 and the third 10.
		int gem = solandunghoisinh*watchToEarnCoin.Revival_Gems_Number;
		return gem;
	}
	#endregion
	public void Add_turn_by_2k_gold()
	{
		// The first revive costs gold and later ones gems. On success the view and clock resume
		// and two mang are added before hoisinh spends one, so the player returns with one in
		// hand. A failed check opens the matching buy-more panel.
		if (solandunghoisinh == 0)
		{
			float money = SetTienHoiSinh();
			if (PlayerPrefs.GetInt("gold") >= money)
			{
				CC_Interface.Current.LogEventString("RevivalByGold");
                solandunghoisinh++;
				if (isplaywithBoss)
				{
					raw_image_boss.gameObject.SetActive(true);
				}
				else
				{
					raw_image_campaign.gameObject.SetActive(true);
				}
				Dark_ground_ingame.gameObject.SetActive(false);
				is_check_time = true;
				PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - (int)money);
				UpdateGold();
				coin_total.gameObject.SetActive(false);
				if (!isplaywithBoss)
				{
					GameOverPanel.gameObject.SetActive(false);
				}
				else
				{
					GamOverPanel_Boss.SetActive(false);
				}
				congmang(2);
				hoisinh();
				// Restarting the clock here is safe because Time_On_Level drops any older loop.
				StartCoroutine(Time_On_Level());
                PopUpSauKhiChet.SetActive(false);
                four_btn_on_Defeat_Boss[0].gameObject.SetActive(false);
                Game_state = true;
                CC_Interface.Current.Respawn();
			}
			else
			{
				buymore1.gameObject.SetActive(true);
				textBuyMore.text = "Not enough gold. \n Click Shop to buy coins or \n click Free to get coins ";
				coinInBtn.sprite = goldImage;
				FreeBtnFAQ.SetActive(true);
				ShopBtnFAQ.SetActive(true);
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("gem") >= SetGem())
			{
				CC_Interface.Current.LogEventString("RevivalByGem");
				if (isplaywithBoss)
				{
					raw_image_boss.gameObject.SetActive(true);
				}
				else
				{
					raw_image_campaign.gameObject.SetActive(true);
				}
				Dark_ground_ingame.gameObject.SetActive(false);
				is_check_time = true;
				PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") - SetGem());
				solandunghoisinh++;
				UpdateGold();
				coin_total.gameObject.SetActive(false);
				if (!isplaywithBoss)
				{
					GameOverPanel.gameObject.SetActive(false);
				}
				else
				{
					GamOverPanel_Boss.gameObject.SetActive(false);
				}
                PopUpSauKhiChet.SetActive(false);
                congmang(2);
				hoisinh();
				StartCoroutine(Time_On_Level());
			}
			else
			{
				buymore2.gameObject.SetActive(true);
			}
		}
	}
	public Text GoldToContinue, GoldHoiSinh, GoldToContinueBoss, GoldVictoryBoss;
	public void BuyMore()
	{
		buymore1.gameObject.SetActive(false);
		buymore2.gameObject.SetActive(false);
		buymore3.gameObject.SetActive(false);
		coinShop.gameObject.SetActive(true);
		// Opens the coin shop on the gold tab before any revive and on another tab after.
		if (solandunghoisinh < 1)
		{
			UIcontrol.Press_three_btn(0);
		}
		else
		{
			UIcontrol.Press_three_btn(3);
		}
	}
	public void WatchAdsToAddturn()
	{
		// Puts the view, clock and panels back after an ad and counts the revive; it does not
		// change mang or respawn the player.
		if (isplaywithBoss)
		{
			raw_image_boss.gameObject.SetActive(true);
		}
		else
		{
			raw_image_campaign.gameObject.SetActive(true);
		}
		Dark_ground_ingame.gameObject.SetActive(false);
		is_check_time = true;
		StartCoroutine(Time_On_Level());
		coin_total.gameObject.SetActive(false);
		solandunghoisinh++;
		if (!isplaywithBoss)
		{
			GameOverPanel.gameObject.SetActive(false);
		}
		else
		{
			GamOverPanel_Boss.SetActive(false);
		}
	}
	#endregion
	#region Shot_DanPow
	public void Translate_Type_Player(int chon)
	{
		// Choosing the current plane raises dan by one. Choosing another switches the image and
		// either keeps the power mode for its remaining time or re-arms normal fire at the current
		// dan.
		if (power)
		{
			if (loaibaybay == chon)
			{
				Addition_Bullet(1);
			}
			else
			{
				ShowImagePlayer(chon);
				DoimaybaykhidangPow();
			}
		}
		else
		{
			if (loaibaybay == chon)
			{
				Addition_Bullet(1);
			}
			else
			{
				ShowImagePlayer(chon);
				Addition_Bullet(0);
			}
		}
		Updatedan();
	}
	#region Control Shoot
	float timeOutPow;
	/// <summary>
	/// Stops the firing of all seven plane types, so only the one started afterwards fires;
	/// congdan(0) also hides a muzzle flash whose hide it cancels.
	/// </summary>
	public void Turn_Off_Fire()
	{
		power = false;
		showPow.gameObject.SetActive(false);
		game1_1.congdan(0);
		game2.congdan(0);
		game3.CancelInvoke();
		game3.loesang.SetActive(false);
		game3_1.CancelInvoke();
		game5.Turnoff();
		game6.congdan(0);
		game7.CancelInvoke();
	}
	public void Addition_Bullet(int newScoreValue)
	{
		// Ignored outside a live run. In normal mode all guns stop, dan changes and is clamped to
		// 1 up to the "limitlv" cap, and only the current plane's gun starts; with a cap of 5, dan
		// 5 plus 1 stays 5. In power mode dan rises by one without touching the fire.
		if (Game_state == true)
		{
			P_or_B.Play();
			if (!power)
			{
				Turn_Off_Fire();
				dan = dan + newScoreValue;
				if (dan < 1)
				{
					dan = 1;
				}
				if (dan > PlayerPrefs.GetInt("limitlv" + loaibaybay))
				{
					dan = PlayerPrefs.GetInt("limitlv" + loaibaybay);
				}
				switch (loaibaybay)
				{
					case 0:
						game1_1.congdan(dan);
						break;
					case 1:
						game2.congdan(dan);
						break;
					case 2:
						game3.congdan(dan);
						break;
					case 3:
						game3_1.congdan(dan);
						break;
					case 4:
						game5.congdan(dan);
						break;
					case 5:
						game6.congdan(dan);
						break;
					case 6:
						game7.congdan(dan);
						break;
				}
			}
			else if (power)
			{
				dan = dan + 1;
			}
			Updatedan();
		}
	}
	public void OnPow()
	{
		// All guns stop before the current plane's power fire starts.
		Turn_Off_Fire();
		power = true;
		showPow.gameObject.SetActive(true);
		switch (loaibaybay)
		{
			case 0:
				game1_1.pow();
				break;
			case 1:
				game2.pow();
				break;
			case 2:
				game3.pow();
				break;
			case 3:
				game3_1.pow();
				break;
			case 4:
				game5.pow();
				break;
			case 5:
				game6.pow();
				break;
			case 6:
				game7.pow();
				break;
		}
	}
	public void Turn_On_StatePow()
	{
		// Power lasts 7 s. timeOutPow keeps the end time so a plane switch can finish the same
		// period, and any earlier timer is cancelled first.
		timeOutPow = Time.time + 7;
		P_or_B.Play();
		Turn_Off_Fire();
		OnPow();
		CancelInvoke("Change_Status");
		Invoke("Change_Status", 7f);
	}
	private void DoimaybaykhidangPow()
	{
		P_or_B.Play();
		Turn_Off_Fire();
		OnPow();
		CancelInvoke("Change_Status");
		// Resumes power for what is left: started at 100 s and switched at 103 s gives 4 s more.
		Invoke("Change_Status", timeOutPow - Time.time);
	}
	private void Change_Status()
	{
		// Ends power by going back to normal fire at the current dan, unless the player is down.
		if (playerdied == false)
		{
			Turn_Off_Fire();
			Addition_Bullet(0);
		}
	}
	#endregion
	#endregion
	void Update()
	{
		// When one enemy is left and its group has exactly one child, the time that child spends
		// outside the player's movement bounds is summed. After more than 10 s an active straggler
		// is pulled to the origin over 1 s. Only the first group with a single child is checked
		// each frame.
		Application.targetFrameRate = 60;
		if (Game_state == true && soLuongEnemy == 1)
		{
			for (int i = 0; i < 5; i++)
			{
				if (groupenemy[i].transform.childCount == 1)
				{
					if (groupenemy[i].transform.GetChild(0).position.x > player.GetComponent<PlayerControll>().xMin && groupenemy[i].transform.GetChild(0).position.x < player.GetComponent<PlayerControll>().xMax && groupenemy[i].transform.GetChild(0).position.y > player.GetComponent<PlayerControll>().yMin && groupenemy[i].transform.GetChild(0).position.y < player.GetComponent<PlayerControll>().yMax)
					{
						time = 0;
					}
					else
					{
						time += Time.deltaTime;
						if (time > 10f)
						{
							if (!groupenemy[i].transform.GetChild(0).gameObject.activeSelf)
							{
								time = 0;
							}
							else
							{
								time = 0;
								groupenemy[i].transform.GetChild(0).DOMove(Vector3.zero, 1f);
							}
						}
					}
					break;
				}
			}

		}
	}
	#region khoi Time
	/// <summary>
	/// Seconds the last enemy has stayed outside the player's bounds, used by Update; reset to 0
	/// when it re-enters or is pulled back.
	/// </summary>
	[SerializeField]
	private float time;
	#endregion
}
