/*
 * Runs the cooldown timers behind the shop's free coin and gem rewards, the lucky wheel, a timed
 * fighter sale, a double-coin sale, a seven-day ad removal and a 30-day daily-gem pack, keeping
 * each end time as a DateTime saved in PlayerPrefs. Awake registers the single Current instance
 * and loads every end time. Update turns each end time into a countdown and a button state every
 * frame. The reward methods set a new end time from a number of minutes chosen by player tier.
 * Start seeds first-play currency, counts launches to tag free users and subscribes to
 * RemoteSettings, whose update replaces the tuning values. While the YouAreHacker key exists, the
 * device clock replaces UnbiasedTime for most of the timers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class watchtoEarnCoins : MonoBehaviour {
	/// <summary>
	/// Minutes of cooldown for players tagged FreeUser; the NewUser and PaidUser fields below hold
	/// the other two tiers, and the Click methods pick one field per tier.
	/// </summary>
	public int Minutes_FreeUser_RewardLuckyWheel ;
	public int Minutes_FreeUser_RewardShop_Coins ;
	public int Minutes_FreeUser_RewardFreeShop_Coins ;
	public int Minutes_FreeUser_RewardShop_Gems ;
	public int Minutes_FreeUser_RewardFreeShop_Gems ;
	public int FirstPlay_GiftGold_Number ;
	public int reviewSaleI_fighter_AP_IOS;
	public int TurnOnSaleFighter ;
	public int SaleX2coin_Forever ;
	public int ShowAdsBefore ;
	/// <summary>
	/// End times of the cooldowns. Each is persisted under its own PlayerPrefs key by
	/// WriteTimestamp, and a missing key loads as the current time, so that countdown starts out
	/// already expired.
	/// </summary>
	private DateTime unbiasedTimerEndTimestamp;
	private DateTime removeAdd7day;
	private DateTime earncoin2;
	private DateTime earnGemFree;
	private DateTime earnGemCoin;
	private DateTime LuckyWheelFreeTime;
	private DateTime LucKyWheelVideoTime;
	public Text LucKyWheelFreeTextTime;
	public Text LuckyWheelVideoTextTime;
	public Text timeFreeBtnShop;
	public Text timeFreeBtnFree;
	public Text timeGemFree;
	public Text timeGemCoin;
	public Text Removeadd;
	public Button FreeBtnShop;
	public Button FreeBtnFree;
	public Button GemFree;
	public Button GemCoin;
	public Button LuckyWheelFreeBtn;
	public Button LuckyWheelVideoBtn;
	public bool isRemovead;
	/// <summary>
	/// Scratch holder for the minutes chosen by the latest reward method; it is set just before
	/// each use.
	/// </summary>
	private int t1;
	public Text ShowCoinFree;
	public Text ShowCoinShop;
	public Text ShowGemFree;
	public Text ShowGemShop;

	public GameObject removedAds1;
	public GameObject removeAds2;
	public GameObject[ ] SENSORE;
	public Text CoinToUseLuckyWheel1;
	public I2.MiniGames.MiniGame_Controller miniGame;
	public static watchtoEarnCoins Current;
	/// <summary>
	/// PlayerPrefs key whose presence marks the 30-day pack as bought; NhanQua deletes it once the
	/// last day has passed.
	/// </summary>
	const string key1="DaMuaGoi30ngay";
	public GameObject info1;
	public GameObject info2;
	public bool IsLoadRemote;
	private float add;
	public DateTime timeLeftSaleX2Coin;
	public Text[ ] TextTimeLeftSaleX2Coin;
	public bool isSaleX2;
	public GameObject BTN_Sale_Fighter;
	public GameObject SaleFighterPanel;
	public GameObject[ ] iconSale;
	public GameObject[ ] ImageFighterSale;
	public Text TimeLeftSale;
	public Text TimeLeftSale2;
	public DateTime timeLeftSaleFighter;
	bool isHasFighter;
	public GameObject BieutuongMuaMenu;
	public GameObject NhanTienTheoNgay;
	public GameObject Menu;
	public GameObject PanelMua;
	public GameObject PanelNhan;
	public Text sohieuNgay;
	public Button nhanHang;
	/// <summary>
	/// PlayerPrefs keys NAMEOFDAY0 to NAMEOFDAY29, filled in by CapNhat, each holding the date on
	/// which that day's pack reward can be claimed.
	/// </summary>
	string[ ] nameOfday=new string[30];
	public DateTime[ ] cacngaynhanQua=new DateTime[30];
	public int CountNumberDie_StartOffer = 1;
	public int CountNumberDie_GreatOffer = 5;
	public int CountNumberDie_SuperOffer = 10;
	public int Ignore_IAP = 1;
	/// <summary>
	/// Seven fighter damage coefficients. HandleRemoteUpdate fills them from remote values, and
	/// SetDamage copies them to PlayerPrefs keys hesodame0 to hesodame6.
	/// </summary>
	public float[ ] hesodame = new float[7];
	public int Minutes_PaidUser_RewardShop_Gems = 30;
	public int Minutes_PaidUser_RewardShop_Coins = 30;
	public int Minutes_PaidUser_RewardFreeShop_Gems = 30;
	public int Minutes_PaidUser_RewardFreeShop_Coins = 30;
	public int FirstPlay_GiftGems_Number =5;
	public int NumberReward_ReceivedGems_FreeShop = 1;
	public int NumberReward_ReceivedGems_ShopGems = 1;
	public int Minutes_PaidUser_RewardLuckyWheel = 30;
	public int NumberReward_ReceivedCoins_FreeShop =200;
	public int NumberReward_ReceivedCoins_ShopCoins =200;
	public int Minutes_NewUser_RewardFreeShop_Coins = 20;
	public int Minutes_NewUser_RewardFreeShop_Gems =20;
	public int Minutes_NewUser_RewardLuckyWheel =20;
	public int Minutes_NewUser_RewardShop_Coins =20;
	public int Minutes_NewUser_RewardShop_Gems =20;
	public int CountTimePlaytoCheckUser =20;
	public int Revival_Gems_Number = 5;
	public int LevelFirstShowAds = 2;
	public int LevelNextShowAds =1;
	public int CoinToUseLuckyWheel=2500;
	public int Revival_Gold_Number =2500;
	public int StepJumpPressReplay = 6;
	public int endSaleTime =60;
	public int Minutes_TimeSaleX2CoinForever=60;
	/// <summary>
	/// Lucky wheel price that is actually shown and charged. The remote key CoinToUseLuckyWheel
	/// overwrites this field, not the public CoinToUseLuckyWheel field.
	/// </summary>
	int CoinToUseLucky=2400;
	/// <summary>
	/// CheckUser runs here, before any remote update arrives, so the launch count is compared with
	/// the local CountTimePlaytoCheckUser value. SetSaleX2Coin is delayed by one second with
	/// Invoke.
	/// </summary>
	private void Start () {
		IsLoadRemote = false ;
		SetText ();
		CheckUser ();
		RemoteSettings.Updated +=
			new RemoteSettings.UpdatedEventHandler(HandleRemoteUpdate);
		Invoke ("SetSaleX2Coin",1f);
	}
	void OnDestroy(){
		// Unsubscribes the same handler that Start added, so a destroyed instance no longer
		// receives remote updates.
		RemoteSettings.Updated -= HandleRemoteUpdate;
	}
	/// <summary>
	/// Refreshes the price and reward labels and switches on every SENSORE object. It gives
	/// first-play gold and gems, and sets Present0 to Present10 to 1, only when those keys are
	/// absent, so later calls never reset a balance. It ends by saving the damage coefficients.
	/// </summary>
	void SetText(){
		CoinToUseLuckyWheel1.text = CoinToUseLucky.ToString();
		for (int i=0;i<SENSORE.Length;i++){
			SENSORE[i].SetActive(true);
		}
		ShowCoinFree.text=NumberReward_ReceivedCoins_FreeShop.ToString();
		ShowCoinShop.text=NumberReward_ReceivedCoins_ShopCoins.ToString();
		ShowGemFree.text="+"+NumberReward_ReceivedGems_FreeShop.ToString();
		ShowGemShop.text="+"+NumberReward_ReceivedGems_ShopGems.ToString();
		if (!PlayerPrefs.HasKey ("gold")) {
			PlayerPrefs.SetInt ("gold", FirstPlay_GiftGold_Number);
		}
		if (!PlayerPrefs.HasKey ("gem")) {
			PlayerPrefs.SetInt ("gem", FirstPlay_GiftGems_Number);
		}
		for (int i = 0; i < 11; i++) {
			if (!PlayerPrefs.HasKey ("Present" + i)) {
				PlayerPrefs.SetInt ("Present" + i, 1);
			}
		}
		SetDamage ();
	}
	void CheckUser(){
		// Counts one launch per Start. For example, with the default threshold of 20, the 21st
		// launch tags a player who has no PaidUser key as FreeUser. The tag is never cleared here.
		PlayerPrefs.SetInt("CountPlay",PlayerPrefs.GetInt("CountPlay")+1);
		if (PlayerPrefs.GetInt("CountPlay")>CountTimePlaytoCheckUser&&!PlayerPrefs.HasKey("PaidUser")){
			PlayerPrefs.SetInt("FreeUser",1);
		}
	}
	void HandleRemoteUpdate ()
	{
		// Each tuning field is overwritten with the remote value. A key missing from the remote
		// set yields the library default rather than keeping the local value.
		Minutes_NewUser_RewardShop_Coins = RemoteSettings.GetInt ("Minutes_NewUser_RewardShop_Coins") ;
		Minutes_NewUser_RewardFreeShop_Coins = RemoteSettings.GetInt ("Minutes_NewUser_RewardFreeShop_Coins") ;
		Minutes_NewUser_RewardLuckyWheel  = RemoteSettings.GetInt ("Minutes_NewUser_RewardLuckyWheel") ;
		Minutes_FreeUser_RewardShop_Coins = RemoteSettings.GetInt ("Minutes_FreeUser_RewardShop_Coins") ;
		Minutes_PaidUser_RewardShop_Coins = RemoteSettings.GetInt ("Minutes_PaidUser_RewardShop_Coins") ;
		Minutes_FreeUser_RewardFreeShop_Coins = RemoteSettings.GetInt ("Minutes_FreeUser_RewardFreeShop_Coins") ;
		Minutes_PaidUser_RewardFreeShop_Coins = RemoteSettings.GetInt ("Minutes_PaidUser_RewardFreeShop_Coins") ; 
		Minutes_FreeUser_RewardLuckyWheel = RemoteSettings.GetInt ("Minutes_FreeUser_RewardLuckyWheel") ;
		Minutes_PaidUser_RewardLuckyWheel = RemoteSettings.GetInt ("Minutes_PaidUser_RewardLuckyWheel") ;
		CountNumberDie_StartOffer = RemoteSettings.GetInt("CountNumberDie_StartOffer");
		CountNumberDie_GreatOffer = RemoteSettings.GetInt("CountNumberDie_GreatOffer");
		CountNumberDie_SuperOffer = RemoteSettings.GetInt("CountNumberDie_SuperOffer");
		CountTimePlaytoCheckUser = RemoteSettings.GetInt ("CountTimePlaytoCheckUser") ;
		Minutes_NewUser_RewardShop_Gems = RemoteSettings.GetInt("Minutes_NewUser_RewardShop_Gems") ;
		Minutes_FreeUser_RewardShop_Gems = RemoteSettings.GetInt("Minutes_FreeUser_RewardShop_Gems") ;
		Minutes_PaidUser_RewardShop_Gems = RemoteSettings.GetInt("Minutes_PaidUser_RewardShop_Gems") ;
		Minutes_NewUser_RewardFreeShop_Gems = RemoteSettings.GetInt("Minutes_NewUser_RewardFreeShop_Gems") ;
		Minutes_PaidUser_RewardFreeShop_Gems = RemoteSettings.GetInt("Minutes_PaidUser_RewardFreeShop_Gems") ;
		Ignore_IAP = RemoteSettings.GetInt("Ignore_IAP") ;
		CoinToUseLucky=RemoteSettings.GetInt("CoinToUseLuckyWheel");
		FirstPlay_GiftGold_Number = RemoteSettings.GetInt("FirstPlay_GiftGold_Number");
		FirstPlay_GiftGems_Number = RemoteSettings.GetInt("FirstPlay_GiftGems_Number");
		Revival_Gold_Number = RemoteSettings.GetInt ("Revival_Gold_Number");
		Revival_Gems_Number = RemoteSettings.GetInt ("Revival_Gems_Number");
		NumberReward_ReceivedGems_FreeShop = RemoteSettings.GetInt ("NumberReward_ReceivedGems_FreeShop");
		NumberReward_ReceivedGems_ShopGems = RemoteSettings.GetInt("NumberReward_ReceivedGems_ShopGems");
		NumberReward_ReceivedCoins_FreeShop =RemoteSettings.GetInt("NumberReward_ReceivedCoins_FreeShop");
		NumberReward_ReceivedCoins_ShopCoins =RemoteSettings.GetInt("NumberReward_ReceivedCoins_ShopCoins");
		LevelFirstShowAds = RemoteSettings.GetInt("LevelFirstShowAds");
		LevelNextShowAds = RemoteSettings.GetInt("LevelNextShowAds");
		StepJumpPressReplay =RemoteSettings.GetInt("StepJumpPressReplay");
		ShowAdsBefore=RemoteSettings.GetInt("ShowAdsBefore");
		TurnOnSaleFighter = RemoteSettings.GetInt("TurnOnSaleFighter");
		reviewSaleI_fighter_AP_IOS=RemoteSettings.GetInt("reviewSaleI_fighter_AP_IOS");
		endSaleTime=RemoteSettings.GetInt("endSaleTime");
		SaleX2coin_Forever=RemoteSettings.GetInt ("SaleX2coin_Forever");
		Minutes_TimeSaleX2CoinForever=RemoteSettings.GetInt ("Minutes_TimeSaleX2CoinForever");
		for (int i=0;i<7;i++){
			// Scales each remote coefficient by a fixed per-index factor. For example, a remote
			// value of 100 at index 5 gives 100 × 0.01799 = 1.799.
			hesodame[i]=RemoteSettings.GetFloat("New_Coefficient_Of_Damage_Fighter"+i.ToString())*AdditionalCoefficients(i);
		}
		// Rerunning SetText shows the new reward numbers and, through SetDamage, saves the new
		// coefficients. IsLoadRemote is raised only after both steps are done.
		SetText ();
		IsLoadRemote=true;
	}
	/// <summary>
	/// Returns the multiplier for damage index 0 to 6. The result is kept in the add field, which
	/// retains its last value between calls.
	/// </summary>
	float AdditionalCoefficients(int index)
	{
		switch(index)
		{
		case 0:
			add=0.007f;
			break;
		case 1:
			add=0.007f;
			break;
		case 2:
			add=0.007f;
			break;
		case 3:
			add=0.00805f;
			break;
		case 4:
			add=0.010f;
			break;
		case 5:
			add=0.01799f;
			break;
		case 6:
			add=0.010f;
			break;
		}
		return add;
	}
	/// <summary>
	/// Starts a double-coin sale of Minutes_TimeSaleX2CoinForever minutes at most once per calendar
	/// day, and only while x2coin is unset and SaleX2coin_Forever is 1. For example, 60 minutes
	/// gives an end time 3600 s ahead. On a day when a sale has already started, the end time
	/// loaded in Awake is kept and simply written back.
	/// </summary>
	void SetSaleX2Coin(){
		if (!PlayerPrefs.HasKey("x2coin")&&SaleX2coin_Forever==1){
			if (!PlayerPrefs.HasKey("SetDayToSaleX2Coin")){
				PlayerPrefs.SetString("SetDayToSaleX2Coin",UnbiasedTime.Instance.Now().Date.ToString());
				timeLeftSaleX2Coin = UnbiasedTime.Instance.Now().AddSeconds(60 * Minutes_TimeSaleX2CoinForever);
			}
			else if (UnbiasedTime.Instance.Now().Date.ToString()!=PlayerPrefs.GetString("SetDayToSaleX2Coin")){
				PlayerPrefs.SetString("SetDayToSaleX2Coin",UnbiasedTime.Instance.Now().Date.ToString());
				timeLeftSaleX2Coin = UnbiasedTime.Instance.Now().AddSeconds(60 * Minutes_TimeSaleX2CoinForever);
			}
			WriteTimestamp("timeLeftSaleX2Coin",timeLeftSaleX2Coin);
		}
		else{
		}
	}
	void SetDamage(){
		for (int i=0;i<7;i++){
			PlayerPrefs.SetFloat("hesodame"+i.ToString(),hesodame[i]);
		}
	}
	/// <summary>
	/// Hides the sale button. For rotation slots 0 and 1 it reruns ShowTypeOfFighter, which can end
	/// the sale when nothing is left to offer. For any other slot it ends the sale at once. The
	/// panel is closed last, so a panel that ShowTypeOfFighter reopens does not stay open.
	/// </summary>
	public void CloseSale(){
		BTN_Sale_Fighter.SetActive(false);	
		if (PlayerPrefs.GetInt("countDaySetSaleFighter")==0){
			ShowTypeOfFighter(0);
		}
		else if (PlayerPrefs.GetInt("countDaySetSaleFighter")==1){
			ShowTypeOfFighter(1);
		}
		else{
			timeLeftSaleFighter = UnbiasedTime.Instance.Now();
		}
		SaleFighterPanel.SetActive(false);
	}
	/// <summary>
	/// Runs only when TurnOnSaleFighter is 1 and level_name is above 0. The very first call starts
	/// slot 0 with a sale of endSaleTime minutes. Each later new day advances
	/// countDaySetSaleFighter through 0, 1, 2, 3 and back to 0, resets the daily show count and
	/// starts a fresh sale. A repeat call on the same day only adds to the show count.
	/// </summary>
	public void SaleFighter(){
		if (TurnOnSaleFighter==1&&PlayerPrefs.GetInt("level_name")>0){
			if (!PlayerPrefs.HasKey("SetDayToSaleFighter")){
				if (!PlayerPrefs.HasKey("YouAreHacker")){
					PlayerPrefs.SetString("SetDayToSaleFighter",UnbiasedTime.Instance.Now().Date.ToString());
					timeLeftSaleFighter = UnbiasedTime.Instance.Now().AddSeconds(60 *endSaleTime);
				}
				else {
					PlayerPrefs.SetString("SetDayToSaleFighter",System.DateTime.Now.Date.ToString());
					timeLeftSaleFighter=System.DateTime.Now.AddSeconds(endSaleTime*60);
				}
				WriteTimestamp("timeLeftSaleFighter",timeLeftSaleFighter);
				ShowTypeOfFighter(0);
			}
			else if (UnbiasedTime.Instance.Now().Date.ToString()!=PlayerPrefs.GetString("SetDayToSaleFighter")){
				PlayerPrefs.SetString("SetDayToSaleFighter",UnbiasedTime.Instance.Now().Date.ToString());
				PlayerPrefs.SetInt("countDaySetSaleFighter",PlayerPrefs.GetInt("countDaySetSaleFighter")+1);
				// Wraps the rotation, so that a count of 3 advanced to 4 becomes 0.
				if (PlayerPrefs.GetInt("countDaySetSaleFighter")==4){
					PlayerPrefs.SetInt("countDaySetSaleFighter",0);
				}
				PlayerPrefs.SetInt("CountTimeOnDayShowSaleFighter",0);
				if (!PlayerPrefs.HasKey("YouAreHacker")){
					PlayerPrefs.SetString("SetDayToSaleFighter",UnbiasedTime.Instance.Now().Date.ToString());
					timeLeftSaleFighter = UnbiasedTime.Instance.Now().AddSeconds(60 *endSaleTime);
				}
				else {
					PlayerPrefs.SetString("SetDayToSaleFighter",System.DateTime.Now.Date.ToString());
					timeLeftSaleFighter=System.DateTime.Now.AddSeconds(endSaleTime*60);
				}
				WriteTimestamp("timeLeftSaleFighter",timeLeftSaleFighter);
				ShowTypeOfFighter(PlayerPrefs.GetInt("countDaySetSaleFighter"));

			}
			else {
				PlayerPrefs.SetInt("CountTimeOnDayShowSaleFighter",PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")+1);
				ShowTypeOfFighter(PlayerPrefs.GetInt("countDaySetSaleFighter"));
			}
		}
	}
	/// <summary>
	/// Needs at least six entries in both iconSale and ImageFighterSale. Slot 0 offers fighter
	/// index 0 while damua3 is 0, and otherwise index 4 while type3 is 0. Slot 1 does the same with
	/// damua4, index 1, type4 and index 5. Slots 2 and 3 check damua5 and damua6. The panel opens
	/// on its own only for the first two shows of a day.
	/// </summary>
	void ShowTypeOfFighter(int num){
		for (int i=0;i<6;i++){
			iconSale[i].SetActive(false);
			ImageFighterSale[i].SetActive(false);
		}
		if (num==0){
			if (PlayerPrefs.GetInt("damua3")==0){
				iconSale[num].SetActive(true);
				ImageFighterSale[num].SetActive(true);
				if (PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")<2){
					SaleFighterPanel.SetActive(true);
				}
			}
			else if (PlayerPrefs.GetInt("type3")==0){
				iconSale[4].SetActive(true);
				ImageFighterSale[4].SetActive(true);
				if (PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")<2){
					SaleFighterPanel.SetActive(true);
				}
			}
		}
		else if (num==1){
			if (PlayerPrefs.GetInt("damua4")==0){
				iconSale[num].SetActive(true);
				ImageFighterSale[num].SetActive(true);
				if (PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")<2){
					SaleFighterPanel.SetActive(true);
				}
			}
			else if (PlayerPrefs.GetInt("type4")==0){
				iconSale[5].SetActive(true);
				ImageFighterSale[5].SetActive(true);
				if (PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")<2){
					SaleFighterPanel.SetActive(true);
				}
			}
		}
		else if (PlayerPrefs.GetInt("damua"+(num+3).ToString())==0){
			iconSale[num].SetActive(true);
			ImageFighterSale[num].SetActive(true);
			if (PlayerPrefs.GetInt("CountTimeOnDayShowSaleFighter")<2){
				SaleFighterPanel.SetActive(true);
			}
		}
		// Records whether any sale icon ended up visible. If none is visible, the end time is set
		// to now, so the next Update hides the sale button.
		for (int i=0;i<6;i++){
			if (iconSale[i].activeSelf){
				isHasFighter=true;
				break;}
			isHasFighter=false;
		}
		if (!isHasFighter){
			timeLeftSaleFighter = UnbiasedTime.Instance.Now();}
	}
    /// <summary>
    /// Compares the end time with UnbiasedTime, or with the device clock while flagged. While time
    /// remains it shows HH:MM:SS and disables the Button component, not its GameObject. Days are
    /// not displayed, so 25 hours left reads 01:00:00.
    /// </summary>
    void TrungGianUpdate(DateTime dateTime, Text text,Button button){
		TimeSpan CmarkerChallengeTime2 ;
		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			CmarkerChallengeTime2 = dateTime - UnbiasedTime.Instance.Now();
		} else {
			CmarkerChallengeTime2 = dateTime - System.DateTime.Now;
		}
		if (CmarkerChallengeTime2.TotalSeconds > 0) {
			text.text = string.Format ("{0:D2}:{1:D2}:{2:D2}", 
				CmarkerChallengeTime2.Hours,
				CmarkerChallengeTime2.Minutes,
				CmarkerChallengeTime2.Seconds);
			button.enabled = false;
		} else {
			text.text = string.Empty;
			button.enabled = true;
		}}

	/// <summary>
	/// Writes the same "Time left: MM:SS" string to both labels and shows the sale button while
	/// time remains. Hours are dropped from the display, so a 60-minute sale starts at 59:59.
	/// </summary>
	void UpdateSaleFighter(DateTime dateTime, Text text,GameObject ButTon,Text text2){
		TimeSpan CmarkerChallengeTime2 ;
		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			CmarkerChallengeTime2 = dateTime - UnbiasedTime.Instance.Now();
		} else {
			CmarkerChallengeTime2 = dateTime - System.DateTime.Now;
		}
		if (CmarkerChallengeTime2.TotalSeconds > 0) {
			text2.text = text.text =("Time left: ") + string.Format("{0:D2}:{1:D2}",
				CmarkerChallengeTime2.Minutes,
				CmarkerChallengeTime2.Seconds);
			ButTon.SetActive(true);
		}
		else{
			text2.text = text.text =(string.Empty) ;
			ButTon.SetActive(false);
		}
	}

	 /// <summary>
	 /// Updates only the labels that are enabled, but clears all of them on expiry. It also swaps
	 /// CC_Interface's regular X2 button for the sale button and back, and sets isSaleX2 to match.
	 /// </summary>
	 void TrungGianUpdateSaleX2( DateTime dateTime,Text[ ] text){
		TimeSpan CmarkerChallengeTime2 ;
		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			CmarkerChallengeTime2 = dateTime - UnbiasedTime.Instance.Now();
		} else {
			CmarkerChallengeTime2 = dateTime - System.DateTime.Now;
		}
		if (CmarkerChallengeTime2.TotalSeconds > 0) {
			for (int i=0;i<text.Length;i++){
				if (text[i].enabled){
					text[i].text = ("Time left: ") + string.Format("{0:D2}:{1:D2}",
					                                               CmarkerChallengeTime2.Minutes,
					                                               CmarkerChallengeTime2.Seconds);
				}
			}
			isSaleX2=true;
			CC_Interface.Current.X2Btn.SetActive(false);
			CC_Interface.Current.SaleX2.SetActive(true);
		}
		else{
			for (int i=0;i<text.Length;i++){
				text[i].text =(string.Empty) ;}
			isSaleX2=false;
			CC_Interface.Current.SaleX2.SetActive(false);
			CC_Interface.Current.X2Btn.SetActive(true);
		}
	}
	/// <summary>
	/// Writes the value only when the key is absent, so an existing value is never overwritten.
	/// </summary>
	void CheckHasKey(string name,int value){
		if (!PlayerPrefs.HasKey(name)){
			PlayerPrefs.SetInt(name,value);
		}
	}
	void Update () {
		// Each reward timer is paired with its own label and button, and all of them are
		// re-evaluated every frame.
		TrungGianUpdate(unbiasedTimerEndTimestamp,timeFreeBtnShop,FreeBtnShop);
		TrungGianUpdate(earncoin2,timeFreeBtnFree,FreeBtnFree);
		TrungGianUpdate(earnGemFree,timeGemFree,GemFree);
		TrungGianUpdate(earnGemCoin,timeGemCoin,GemCoin);
		TrungGianUpdate(LuckyWheelFreeTime,LucKyWheelFreeTextTime,LuckyWheelFreeBtn);
		TrungGianUpdate(LucKyWheelVideoTime,LuckyWheelVideoTextTime,LuckyWheelVideoBtn);
		UpdateSaleFighter(timeLeftSaleFighter,TimeLeftSale,BTN_Sale_Fighter,TimeLeftSale2);
		// The double-coin countdown runs only until the x2coin key exists.
		if (!PlayerPrefs.HasKey("x2coin")){
			TrungGianUpdateSaleX2(timeLeftSaleX2Coin,TextTimeLeftSaleX2Coin);
		}
		// The ad-removal countdown always uses UnbiasedTime, and it is ignored once
		// removeAdsForever is 1, in which case both ad objects are hidden every frame.
		var remove7day= removeAdd7day - UnbiasedTime.Instance.Now();
		if (PlayerPrefs.GetInt("removeAdsForever")!=1){
			if (remove7day.TotalSeconds>0) {
				isRemovead=true;
				Removeadd.text=string.Format("{0:D2}d:{1:D2}h:{2:D2}m",remove7day.Days,remove7day.Hours,remove7day.Minutes,remove7day.Seconds);
			}
			else {
				isRemovead=false;
			}
		}
		else {
			Removeadd.text=string.Empty;
			removedAds1.gameObject.SetActive(false);
			removeAds2.gameObject.SetActive(false);
			return;
		}
	}
	void Awake(){
		// Keeps one instance in Current and destroys any later copy's GameObject. CapNhat runs
		// before the timestamps are loaded.
		if (Current) {
			DestroyImmediate (this.gameObject); 
		} else {
			Current = this;
		}
		CapNhat();
		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			unbiasedTimerEndTimestamp = ReadTimestamp("unbiasedTimer", UnbiasedTime.Instance.Now());
			removeAdd7day = ReadTimestamp("RemoveAdd7day", UnbiasedTime.Instance.Now());
			earncoin2 = ReadTimestamp("earnCoin2", UnbiasedTime.Instance.Now());
			earnGemFree = ReadTimestamp("earnGemFree", UnbiasedTime.Instance.Now());
			earnGemCoin = ReadTimestamp("earnGemCoin", UnbiasedTime.Instance.Now());
			LuckyWheelFreeTime = ReadTimestamp("LuckyWheelFreeTime", UnbiasedTime.Instance.Now());
			LucKyWheelVideoTime = ReadTimestamp("LucKyWheelVideoTime", UnbiasedTime.Instance.Now());
			timeLeftSaleFighter=ReadTimestamp("timeLeftSaleFighter", UnbiasedTime.Instance.Now());
			timeLeftSaleX2Coin=ReadTimestamp("timeLeftSaleX2Coin", UnbiasedTime.Instance.Now());
		}
		else{
			unbiasedTimerEndTimestamp = ReadTimestamp("unbiasedTimer", System.DateTime.Now);
			removeAdd7day = ReadTimestamp("RemoveAdd7day", System.DateTime.Now);
			earncoin2 = ReadTimestamp("earnCoin2", System.DateTime.Now);
			earnGemFree = ReadTimestamp("earnGemFree", System.DateTime.Now);
			earnGemCoin = ReadTimestamp("earnGemCoin", System.DateTime.Now);
			LuckyWheelFreeTime = ReadTimestamp("LuckyWheelFreeTime", System.DateTime.Now);
			LucKyWheelVideoTime = ReadTimestamp("LucKyWheelVideoTime", System.DateTime.Now);
			timeLeftSaleFighter=ReadTimestamp("timeLeftSaleFighter", System.DateTime.Now);
			timeLeftSaleX2Coin=ReadTimestamp("timeLeftSaleX2Coin", System.DateTime.Now);
		}

    }
	/// <summary>
	/// Shows the purchase icon only above level 3 and rebuilds the NAMEOFDAY key names. It then
	/// shows the buy panel or the claim panel depending on key1. The loop finds the stored day
	/// whose date is today, labels it as "Day n/30", for example index 3 as "Day 4/30", and sets
	/// the claim button to Claim or Claimed according to its Datontai key.
	/// </summary>
	void CapNhat(){
		if (PlayerPrefs.GetInt("level_name")>3){
			BieutuongMuaMenu.gameObject.SetActive(true);
		}else {
			BieutuongMuaMenu.gameObject.SetActive(false);
		}
		for (int i=0;i<30;i++){
			nameOfday[i]="NAMEOFDAY"+i.ToString();
		}
		if (PlayerPrefs.HasKey(key1)){
			PanelMua.SetActive(false);
			PanelNhan.SetActive(true);
		}
		else{
			PanelMua.SetActive(true);
			PanelNhan.SetActive(false);
		}
		for (int i=0;i<30;i++){
			if (!PlayerPrefs.HasKey("YouAreHacker")){
				// A missing day key reads as now, so its date counts as today's.
				if (UnbiasedTime.Instance.Now().Date==ReadTimestamp(nameOfday[i],UnbiasedTime.Instance.Now()).Date){
					sohieuNgay.text="Day "+ (i+1).ToString()+"/"+30;
					if (!PlayerPrefs.HasKey("Datontai"+i.ToString())){
						nhanHang.enabled=true;
						nhanHang.gameObject.GetComponent<Image>().color=new Color32(255,255,255,255);
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text="Claim";
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().color=new Color32(255,255,255,255);
					}
					else{
						nhanHang.enabled=false;
						nhanHang.gameObject.GetComponent<Image>().color=new Color32(101,99,99,255);
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text="Claimed";
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().color=new Color32(167,152,152,255);
					}
				}
			}
			else if (System.DateTime.Now.Date==ReadTimestamp(nameOfday[i],System.DateTime.Now).Date){
					sohieuNgay.text="Day "+ (i+1).ToString()+"/"+30;
					if (!PlayerPrefs.HasKey("Datontai"+i.ToString())){
						nhanHang.enabled=true;
						nhanHang.gameObject.GetComponent<Image>().color=new Color32(255,255,255,255);
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text="Claim";
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().color=new Color32(255,255,255,255);
						// In the device-clock branch, an unclaimed day also opens the claim screen
						// automatically.
						OpenAutoSub();
					}
					else{
						nhanHang.enabled=false;
						nhanHang.gameObject.GetComponent<Image>().color=new Color32(101,99,99,255);
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text="Claimed";
						nhanHang.gameObject.transform.GetChild(0).transform.gameObject.GetComponent<Text>().color=new Color32(167,152,152,255);
					}
				}

		}
	}
	/// <summary>
	/// Opens the daily-claim screen in place of the menu, but only after the pack is bought, when
	/// PanelNhan is the active panel.
	/// </summary>
	public void OpenAutoSub(){
		if (PanelNhan.activeSelf){
			NhanTienTheoNgay.SetActive(true);
			Menu.SetActive(false);
		}
	}
    /// <summary>
    /// On pause, all nine end times are saved. On resume, they are reloaded with the clock chosen
    /// by the YouAreHacker flag.
    /// </summary>
    void OnApplicationPause( bool paused )
    {
        if (paused)
        {
            WriteTimestamp("unbiasedTimer", unbiasedTimerEndTimestamp);
			WriteTimestamp("RemoveAdd7day", removeAdd7day);
			WriteTimestamp("earnCoin2", earncoin2);
			WriteTimestamp("earnGemFree", earnGemFree);
			WriteTimestamp("earnGemCoin", earnGemCoin);
			WriteTimestamp("LuckyWheelFreeTime", LuckyWheelFreeTime);
			WriteTimestamp("LucKyWheelVideoTime", LucKyWheelVideoTime);
			WriteTimestamp("timeLeftSaleFighter",timeLeftSaleFighter);
			WriteTimestamp("timeLeftSaleX2Coin",timeLeftSaleX2Coin);
        }       
        else
        {

			if (!PlayerPrefs.HasKey ("YouAreHacker")) {
				unbiasedTimerEndTimestamp = ReadTimestamp ("unbiasedTimer", UnbiasedTime.Instance.Now ());
				removeAdd7day = ReadTimestamp ("RemoveAdd7day", UnbiasedTime.Instance.Now ());
				earncoin2 = ReadTimestamp ("earnCoin2", UnbiasedTime.Instance.Now ());
				earnGemFree = ReadTimestamp ("earnGemFree", UnbiasedTime.Instance.Now ());
				earnGemCoin = ReadTimestamp ("earnGemCoin", UnbiasedTime.Instance.Now ());
				LuckyWheelFreeTime = ReadTimestamp ("LuckyWheelFreeTime", UnbiasedTime.Instance.Now ());
				LucKyWheelVideoTime = ReadTimestamp ("LucKyWheelVideoTime", UnbiasedTime.Instance.Now ());
				timeLeftSaleFighter=ReadTimestamp("timeLeftSaleFighter", UnbiasedTime.Instance.Now());
				timeLeftSaleX2Coin=ReadTimestamp("timeLeftSaleX2Coin", UnbiasedTime.Instance.Now());
            } else {
				unbiasedTimerEndTimestamp = ReadTimestamp ("unbiasedTimer", System.DateTime.Now);
				removeAdd7day = ReadTimestamp ("RemoveAdd7day", System.DateTime.Now);
				earncoin2 = ReadTimestamp ("earnCoin2", System.DateTime.Now);
				earnGemFree = ReadTimestamp ("earnGemFree", System.DateTime.Now);
				earnGemCoin = ReadTimestamp ("earnGemCoin", System.DateTime.Now);
				LuckyWheelFreeTime = ReadTimestamp ("LuckyWheelFreeTime", System.DateTime.Now);
				LucKyWheelVideoTime = ReadTimestamp ("LucKyWheelVideoTime", System.DateTime.Now);
				timeLeftSaleFighter=ReadTimestamp("timeLeftSaleFighter", System.DateTime.Now);
				timeLeftSaleX2Coin=ReadTimestamp("timeLeftSaleX2Coin", System.DateTime.Now);
			}
        }
    }
    /// <summary>
    /// Saves the same nine end times as a pause does, so nothing is lost when the app closes
    /// without pausing first.
    /// </summary>
    void OnApplicationQuit()
    {
        WriteTimestamp("unbiasedTimer", unbiasedTimerEndTimestamp);
		WriteTimestamp("RemoveAdd7day", removeAdd7day);
		WriteTimestamp("earnCoin2", earncoin2);
		WriteTimestamp("earnGemFree", earnGemFree);
		WriteTimestamp("earnGemCoin", earnGemCoin);
		WriteTimestamp("LuckyWheelFreeTime", LuckyWheelFreeTime);
		WriteTimestamp("LucKyWheelVideoTime", LucKyWheelVideoTime);
		WriteTimestamp("timeLeftSaleFighter",timeLeftSaleFighter);
		WriteTimestamp("timeLeftSaleX2Coin",timeLeftSaleX2Coin);
    }
		/// <summary>
		/// Charges CoinToUseLucky gold for a paid spin, for example taking a balance of 3000 down
		/// to 600 at the default price of 2400, then refreshes the gold display. If the player
		/// cannot pay, the buy-more panel opens instead.
		/// </summary>
		public void UseLuckyWheel(){
		if (PlayerPrefs.GetInt("gold")>=CoinToUseLucky){
			PlayerPrefs.SetInt("gold",(PlayerPrefs.GetInt("gold")-CoinToUseLucky));
			Done_GameController.Current.UpdateGold();
			miniGame.AllowPayRound();
		}
		else{
			Done_GameController.Current.buymore3.SetActive(true);
		}
	}
	/// <summary>
	/// Every tier branch gives 1440 minutes, so the free spin is locked for 86400 s, one full day,
	/// after each use.
	/// </summary>
	public void FreeLucKyWheel(){
		if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
			t1=1440;
		}
		else if (PlayerPrefs.HasKey("FreeUser")) {
			t1=1440;
		}
		else if (PlayerPrefs.HasKey("PaidUser")) {
			t1=1440;
		}


		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			LuckyWheelFreeTime = UnbiasedTime.Instance.Now ().AddSeconds (t1* 60);
		} else {
			LuckyWheelFreeTime = System.DateTime.Now.AddSeconds (t1* 60);
		}
		WriteTimestamp ("LuckyWheelFreeTime", LuckyWheelFreeTime);
		miniGame.AllowPayRound ();
	}
	/// <summary>
	/// Sets the video spin's cooldown from the tier's minutes and grants a round through
	/// AllowPayRound.
	/// </summary>
	public void VideoLucKyWheel(){
		if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
			t1=Minutes_NewUser_RewardLuckyWheel;
		}
		else if (PlayerPrefs.HasKey("FreeUser")) {
			t1=Minutes_FreeUser_RewardLuckyWheel ;
		}
		else if (PlayerPrefs.HasKey("PaidUser")) {
			t1=Minutes_PaidUser_RewardLuckyWheel ;
		}


		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			LucKyWheelVideoTime = UnbiasedTime.Instance.Now ().AddSeconds (t1*60);
		} else {
			LucKyWheelVideoTime = System.DateTime.Now.AddSeconds (t1*60);
		}
		WriteTimestamp ( "LucKyWheelVideoTime", LucKyWheelVideoTime);
		miniGame.AllowPayRound ();
	}
				/// <summary>
				/// Exactly one tier branch always matches: no tier keys means a new user, FreeUser
				/// is checked next and wins if both keys exist, and otherwise PaidUser must be
				/// present. The end time is the minutes times 60 seconds after now.
				/// </summary>
				public void Click(){
						if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
							t1=Minutes_NewUser_RewardShop_Coins;
						}
					else if (PlayerPrefs.HasKey("FreeUser")) {
							t1=Minutes_FreeUser_RewardShop_Coins ;
						}
					else if (PlayerPrefs.HasKey("PaidUser")) {
							t1=Minutes_PaidUser_RewardShop_Coins ;
						}
						if (!PlayerPrefs.HasKey ("YouAreHacker")) {
							unbiasedTimerEndTimestamp = UnbiasedTime.Instance.Now ().AddSeconds(t1 * 60);
						} else {
							unbiasedTimerEndTimestamp = System.DateTime.Now.AddSeconds(t1 * 60);
						}
						WriteTimestamp ("unbiasedTimer", unbiasedTimerEndTimestamp);
				}
				/// <summary>
				/// Like Click, flagged players get their end time from the device clock, the clock
				/// their countdown reads.
				/// </summary>
				public void Click2(){
			if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_NewUser_RewardFreeShop_Coins;
			}
			else if (PlayerPrefs.HasKey("FreeUser")) {
				t1=Minutes_FreeUser_RewardFreeShop_Coins ;
			}
			else if (PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_PaidUser_RewardFreeShop_Coins ;
			}
						earncoin2 = (PlayerPrefs.HasKey ("YouAreHacker") ? System.DateTime.Now : UnbiasedTime.Instance.Now()).AddSeconds(t1 * 60);
						WriteTimestamp("earnCoin2",earncoin2);
				}
				public void Click3(){
			if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_NewUser_RewardFreeShop_Gems;
			}
			else if (PlayerPrefs.HasKey("FreeUser")) {
				t1=Minutes_FreeUser_RewardFreeShop_Gems ;
			}
			else if (PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_PaidUser_RewardFreeShop_Gems ;
			}
						earnGemFree= (PlayerPrefs.HasKey ("YouAreHacker") ? System.DateTime.Now : UnbiasedTime.Instance.Now()).AddSeconds(t1 * 60);
						WriteTimestamp("earnGemFree",earnGemFree);
				}
				public void Click4(){
			if (!PlayerPrefs.HasKey ("FreeUser")&&!PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_NewUser_RewardShop_Gems;
			}
			else if (PlayerPrefs.HasKey("FreeUser")) {
				t1=Minutes_FreeUser_RewardShop_Gems ;
			}
			else if (PlayerPrefs.HasKey("PaidUser")) {
				t1=Minutes_PaidUser_RewardShop_Gems ;
			}
						earnGemCoin = (PlayerPrefs.HasKey ("YouAreHacker") ? System.DateTime.Now : UnbiasedTime.Instance.Now()).AddSeconds(t1 * 60);
						WriteTimestamp("earnGemCoin",earnGemCoin);
				}

	/// <summary>
	/// Runs only while the pack is not yet owned. It stores day i's date as now plus i days, so
	/// days 0 to 29 fall on 30 consecutive dates. It grants 150 gems and switches to the claim
	/// panel, and CapNhat then shows today as day 1.
	/// </summary>
	public void MuaThanhCong(){
		if (!PlayerPrefs.HasKey(key1)){
			PlayerPrefs.SetInt(key1,1);
			for (int i=0;i<30;i++){
				if (!PlayerPrefs.HasKey("YouAreHacker")){
					WriteTimestamp(nameOfday[i],UnbiasedTime.Instance.Now().AddDays(i));
					Debug.Log(ReadTimestamp(nameOfday[i],UnbiasedTime.Instance.Now()));
				}
				else {
					WriteTimestamp(nameOfday[i],System.DateTime.Now.AddDays(i));
				}
			}
			PlayerPrefs.SetInt("gem",PlayerPrefs.GetInt("gem")+150);
			Done_GameController.Current.UpdateGold();
			PanelMua.SetActive(false);
			PanelNhan.SetActive(true);
			CapNhat();
		}
	}
	/// <summary>
	/// Claims the day whose stored date is today, granting 25 gems plus one each of Present0 and
	/// Present1, and marks it with its Datontai key so that it pays only once. The same rewards are
	/// passed to the game controller for display.
	/// </summary>
	public void NhanQua(){
		for (int i=0;i<30;i++){
			if (!PlayerPrefs.HasKey("YouAreHacker")){
				if (UnbiasedTime.Instance.Now().Date==ReadTimestamp(nameOfday[i],UnbiasedTime.Instance.Now()).Date){
					if (!PlayerPrefs.HasKey("Datontai"+i.ToString())){
						PlayerPrefs.SetInt("Datontai"+i.ToString(),1);
						PlayerPrefs.SetInt("gem",PlayerPrefs.GetInt("gem")+25);
						PlayerPrefs.SetInt("Present0",PlayerPrefs.GetInt("Present0")+1);
						PlayerPrefs.SetInt("Present1",PlayerPrefs.GetInt("Present1")+1);
						Debug.Log("bangnhau"+i);
						Done_GameController.Current.UpdateGold();
						Done_GameController.Current.Updatequa();
						string[ ] rewardNames = new string[3];
						int[ ] rewardAmounts= new int[3];
						rewardNames[0]="gem";rewardNames[1]="present0";rewardNames[2]="present1";rewardAmounts[0]=25;rewardAmounts[1]=1;rewardAmounts[2]=1;
						Done_GameController.Current.JalnolioUngNhanTien(rewardNames,rewardAmounts);
					}
				}
			}
			else if (System.DateTime.Now.Date==ReadTimestamp(nameOfday[i],System.DateTime.Now).Date){
					if (!PlayerPrefs.HasKey("Datontai"+i.ToString())){
						PlayerPrefs.SetInt("Datontai"+i.ToString(),1);
						PlayerPrefs.SetInt("gem",PlayerPrefs.GetInt("gem")+25);
						PlayerPrefs.SetInt("Present0",PlayerPrefs.GetInt("Present0")+1);
						PlayerPrefs.SetInt("Present1",PlayerPrefs.GetInt("Present1")+1);
						Debug.Log("bangnhau"+i);
						Done_GameController.Current.UpdateGold();
						Done_GameController.Current.Updatequa();
						string[ ] rewardNames = new string[3];
						int[ ] rewardAmounts= new int[3];
						rewardNames[0]="gem";rewardNames[1]="present0";rewardNames[2]="present1";rewardAmounts[0]=25;rewardAmounts[1]=1;rewardAmounts[2]=1;
						Done_GameController.Current.JalnolioUngNhanTien(rewardNames,rewardAmounts);
					}
				}
		}
		// CapNhat redraws the panels before the expiry check below. Once the date of day 29 is in
		// the past, every claim mark and the purchase key are removed, so the pack can be bought
		// again.
		CapNhat();

		if (!PlayerPrefs.HasKey("YouAreHacker")){
			if (UnbiasedTime.Instance.Now().Date>ReadTimestamp(nameOfday[29],UnbiasedTime.Instance.Now()).Date){
				for (int i=0;i<30;i++){
					PlayerPrefs.DeleteKey("Datontai"+i.ToString());
				}
				PlayerPrefs.DeleteKey(key1);
			}
		}
		else {
			if (System.DateTime.Now.Date>ReadTimestamp(nameOfday[29],System.DateTime.Now).Date){
				for (int i=0;i<30;i++){
					PlayerPrefs.DeleteKey("Datontai"+i.ToString());
				}
				PlayerPrefs.DeleteKey(key1);
			}
		}
	} 
	/// <summary>
	/// 604800 s is 7 days. Time is added to the stored end while it is ahead, so buying twice while
	/// active gives 14 days in total; once it has passed, to now.
	/// </summary>
	public void BuyRemoveAdd7day(){
		removeAdd7day=(removeAdd7day>UnbiasedTime.Instance.Now()?removeAdd7day:UnbiasedTime.Instance.Now()).AddSeconds(604800);
		WriteTimestamp("RemoveAdd7day",removeAdd7day);
	}
	/// <summary>
	/// Decodes a DateTime stored with ToBinary. A missing key reads as "0" and returns defaultValue
	/// instead.
	/// </summary>
	private DateTime ReadTimestamp(string key, DateTime defaultValue)
	{
		long temp = Convert.ToInt64(PlayerPrefs.GetString(key,"0"));
		if (temp == 0) 
		{
			return defaultValue;
		}
		return DateTime.FromBinary(temp);
	}
	/// <summary>
	/// Stores the time as the decimal string of its ToBinary value, which ReadTimestamp decodes.
	/// </summary>
	private void WriteTimestamp(string key,DateTime time)
	{
		PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}
}
