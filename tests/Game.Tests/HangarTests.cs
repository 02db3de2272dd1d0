/*
 * Drives the hangar, skins, lucky wheel, lucky boxes, rewarded buttons, daily gift, daily tasks
 * and main quests through Play.Do command strings, then checks the results in saved prefs and in
 * the text that "show" prints. Each test starts from Play.Fresh or from a save given to
 * Play.OnSavedData, whose disposable a using holds for the whole test. Tests that need a new day
 * write begindaily as yesterday and call Scene.Build, then read what the new day changed.
 * Random.InitState fixes Unity's draws wherever a wheel or box result matters. The class is in the
 * xUnit "scene" collection, so it never runs alongside the other scene test classes.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// J30 hangar, J31 upgrades, J32 skins, J33 lucky wheel, J34 lucky boxes, J35 rewarded buttons, J36 daily gift,
// J37 daily tasks, J38 main quests.
[Collection("scene")]
public class HangarTests
{
	/// <summary>
	/// Formats yesterday's date in the current culture's default DateTime format; the daily-gift
	/// test compares it with begindaily read back after a quit, so it must match the text the game
	/// stores.
	/// </summary>
	static string Yesterday() { return DateTime.Now.Date.AddDays(-1).ToString(); }

	[Fact]
	public void HangarBrowsesAndBuysWithGoldOrGemsBehindTheLevelLock()
	{
		using var saved = Play.OnSavedData(("gold", 20000), ("gem", 149));
		// The hangar opens on Fighter 1, so three NextPlayer presses reach Fighter 4, whose
		// purchase is saved under damua3 (the number shown minus one).
		string shown = Play.Do("click HangarButton", "press UIcontroler.NextPlayer", "press UIcontroler.NextPlayer", "press UIcontroler.NextPlayer", "show");
		Assert.Contains("Fighter 4", shown);
		Assert.Contains("priceGoldPlane: 20,000", shown);
		shown = Play.Do("press UIcontroler.BuyByGold", "show");
		// With the save's level below the gate, the buy is refused: the lock text shows and damua3
		// stays 0.
		Assert.Contains("LockText: Pass Level 4", shown);
		Assert.Equal(0, Play.Pref("damua3"));
		PlayerPrefs.SetInt("level_name", 16);
		// Once level_name is 16, the same press goes through and takes exactly the 20,000 shown,
		// leaving 0 gold; the new fighter starts at limit 10 of 13.
		shown = Play.Do("press UIcontroler.BuyByGold", "show");
		Assert.Equal(1, Play.Pref("damua3"));
		Assert.Equal(0, Play.Pref("gold"));
		Assert.Contains("limitLv: 10/13", shown);
		// Fighter 7 costs 150 gems: 149 is short.
		shown = Play.Do("press UIcontroler.NextPlayer", "press UIcontroler.NextPlayer", "press UIcontroler.NextPlayer", "press UIcontroler.BuyByGold", "show");
		// Three more presses move from Fighter 4 to Fighter 7 (damua6); the refused gem buy leaves
		// both the fighter and the 149 gems untouched.
		Assert.Contains("Fighter 7", shown);
		Assert.Contains("BuyMoreGemsPanel", shown);
		Assert.Equal(0, Play.Pref("damua6"));
		Assert.Equal(149, Play.Pref("gem"));
	}

	[Fact]
	public void BuyingAFighterWithMoneyGrantsItOnlyWhenPaid()
	{
		using var saved = Play.OnSavedData();
		// Stepping back from Fighter 1 wraps round to Fighter 7, damua6; until a purchase is paid,
		// the USD button grants nothing.
		Play.Do("click HangarButton", "press UIcontroler.PreviousPlayer", "press UIcontroler.BuyByUSD");
		Assert.Equal(0, Play.Pref("damua6"));
		try
		{
			// finally sets the flag back to false even when an assertion fails, so later tests
			// start unpaid.
			Store.SetPaidForTest(true);
			string shown = Play.Do("press UIcontroler.BuyByUSD", "show");
			Assert.Equal(1, Play.Pref("damua6"));
			// A fighter bought this way starts at power 10 of 20.
			Assert.Contains("power: 10/20", shown);
		}
		finally { Store.SetPaidForTest(false); }
	}

	[Fact]
	public void UpgradesPassTheirLevelGatesAndChargeTheirPrices()
	{
		using var saved = Play.OnSavedData(("gold", 10000), ("gem", 20), ("level_name", 0));
		string shown = Play.Do("click HangarButton", "press UIcontroler.Upgrade_power", "show");
		// level_name 0 is below the first gate; the refused press still sets TutorialStep1.
		Assert.Contains("LockText: Pass Level 1 to continue upgrading", shown);
		Assert.Equal(1, Play.Pref("TutorialStep1"));
		// Power: fighter 1 needs level 1, then 3; 1000 then 2000 gold. Limit: levels 2, 5, 8; 3000, 6000 gold, then 20 gems.
		PlayerPrefs.SetInt("level_name", 1);
		// Trace: at level 1 the first press raises power0 from 10 to 11 for 1000 gold (10000 to
		// 9000); the second hits the level-3 gate, charges nothing, and the panel shows the next
		// price, 2,000.
		shown = Play.Do("press UIcontroler.Upgrade_power", "press UIcontroler.Upgrade_power", "show");
		Assert.Equal(11, Play.Pref("power0"));
		Assert.Equal(9000, Play.Pref("gold"));
		Assert.Contains("Pass Level 3 to continue", shown);
		Assert.Contains("price_power: 2,000", shown);
		PlayerPrefs.SetInt("level_name", 8);
		// At level 8 all three limit gates are open: 3000 + 6000 gold empties the 9000 left, and
		// the third costs the 20 gems, taking limitlv0 from 10 to 13.
		shown = Play.Do("press UIcontroler.Upgrade_limitlv", "press UIcontroler.Upgrade_limitlv", "press UIcontroler.Upgrade_limitlv", "show");
		Assert.Equal(13, Play.Pref("limitlv0"));
		Assert.Equal(0, Play.Pref("gold"));
		Assert.Equal(0, Play.Pref("gem"));
		Assert.Contains("limitLv: 13/13", shown);
		// maxbtn_lv comes on once the limit is at its top.
		Assert.True(Play.Find<UIcontroler>().maxbtn_lv.activeSelf);
	}

	[Fact]
	public void UpgradeHintShowsOnlyWhileAnUpgradeIsAffordable()
	{
		using var saved = Play.OnSavedData(("gold", 1000), ("level_name", 1));
		UIcontroler ui = Play.Find<UIcontroler>();
		Play.Do("click HangarButton");
		// 1000 gold at level 1 covers the first power upgrade, so the hint is on; paying it leaves
		// 0 gold against a next price of 2000, so it goes off.
		Assert.True(ui.NoteUpgrade[0].activeSelf);
		Play.Do("press UIcontroler.Upgrade_power");
		Assert.False(ui.NoteUpgrade[0].activeSelf);
	}

	[Fact]
	public void FirstDefeatShowsTheUpgradeTutorialOnce()
	{
		using var saved = Play.OnSavedData();
		// Picking level 1, starting, and refusing the revive gives the first defeat; the
		// two-second waits let the run and the defeat play out.
		string shown = Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 2",
			"press Done_GameController.TuChoiHoiSinh", "wait 2", "show");
		Assert.Contains("TutorialUpgradePanel", shown);
		Assert.Equal(1, Play.Pref("TutorialUpgrade"));
	}

	[Fact]
	public void SkinUnlocksFromPiecesAndItsBulletsHitHarderInPlay()
	{
		using var saved = Play.OnSavedData(("ManhType0", 5));
		// Five of fighter 1's pieces (ManhType0) are too few to join the gold skin; the later
		// value of 6 is enough.
		string shown = Play.Do("click HangarButton", "wait 1", "press ControlSkin.OpenSkins 0", "press ControlSkin.Next", "wait 0.5", "press ControlSkin.Ghep 1", "show");
		Assert.Contains("NameKill: Fighter 1 Gold", shown);
		Assert.Contains("NotEnoughPiecesPopup", shown);
		PlayerPrefs.SetInt("ManhType0", 6);
		// MacSkin equips the joined skin and records mactype0 = 1.
		shown = Play.Do("press ControlSkin.Ghep 1", "press ControlSkin.MacSkin", "show");
		Assert.Contains("UseSkin: USED", shown);
		Assert.Equal(1, Play.Pref("mactype0"));
		Play.Do("press ControlSkin.CloseSkins", "click HangarBack", "press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 8");
		// The hangar's first opening spins the fighters round once. Power 10 times the skin's 1.2, on every bullet, fired fresh or reused from the pool.
		var shots = UnityEngine.Object.FindObjectsOfType<damecuadan>();
		Assert.NotEmpty(shots);
		Assert.All(shots, d => Assert.Equal(12f, d.damemage, 3));
	}

	[Fact]
	public void WheelSpinsFreeOncePerDayForGoldAndByVideo()
	{
		using var saved = Play.OnSavedData(("gold", 2400));
		// Seeds Unity's random so the spin lands the same way on every run.
		UnityEngine.Random.InitState(3);
		Play.Do("click LuckyWheelButton", "wait 0.1");
		var wheel = Play.Find<I2.MiniGames.MiniGame_Controller>();
		string shown = Play.Do("click LuckyWheelFreeBtn", "click SpinButton", "wait 4", "click LuckyWheelFreeBtn", "show");
		// A countdown reading 23:59:50 to 23:59:59 means the free spin has just started a one-day
		// wait, and the free button is off.
		Assert.Contains("LucKyWheelFreeTextTime: 23:59:5", shown);
		Assert.Contains("is off", shown);
		Assert.True(wheel.LastResult >= 0);
		int gold = Play.Pref("gold");
		Play.Do("click LuckyWheelGoldBtn");
		// A gold spin costs 2400, whatever the free spin paid; RoundAllowed shows a spin was
		// granted.
		Assert.Equal(gold - 2400, Play.Pref("gold"));
		Assert.True(wheel.RoundAllowed);
		int videos = AdNetwork.VideosShown;
		// Two video spins are tried, but only one video plays and the button then stays off; with
		// the round used, RoundAllowed is false.
		shown = Play.Do("click SpinButton", "wait 4", "click LuckyWheelVideoBtn", "click SpinButton", "wait 4", "click LuckyWheelVideoBtn", "show");
		Assert.Contains("button LuckyWheelVideoBtn is off", shown);
		Assert.Equal(videos + 1, AdNetwork.VideosShown);
		Assert.False(wheel.RoundAllowed);
	}

	[Fact]
	public void WheelResultPaysItsSegment()
	{
		using var saved = Play.OnSavedData();
		var gc = Play.Find<Done_GameController>();
		int gold = Play.Pref("gold"), gem = Play.Pref("gem"), p10 = Play.Pref("Present10");
		// The segments are paid directly, with no spin: between them, 0, 6, 4 and 9 add 11500
		// gold, 2 gems and one Present10.
		gc.LuckyWheelResult(0);
		gc.LuckyWheelResult(6);
		gc.LuckyWheelResult(4);
		gc.LuckyWheelResult(9);
		Assert.Equal(gold + 11500, Play.Pref("gold"));
		Assert.Equal(gem + 2, Play.Pref("gem"));
		Assert.Equal(p10 + 1, Play.Pref("Present10"));
	}

	[Fact]
	public void LuckyBoxOpensFromASavedBoxOrGemsAndShowsThreeRewards()
	{
		using var saved = Play.OnSavedData(("gem", 35));
		UnityEngine.Random.InitState(1);
		// The free normal box uses the saved box count, leaving CountNormalBox at 0; one box makes
		// three draws, so BoxOpened0 becomes 3, one draw per BoxReward line.
		string shown = Play.Do("click LuckyBoxButton", "wait 0.1", "click NormalBoxFree", "click BoxTap", "wait 2", "show");
		Assert.Equal(0, Play.Pref("CountNormalBox"));
		Assert.Equal(3, Play.Pref("BoxOpened0"));
		Assert.Equal(3, shown.Split('\n').Count(l => l.StartsWith("BoxReward")));
		// An epic box bought with gems takes 30 of the 35; the 5 left cannot buy a normal box, so
		// the gem panel shows and nothing is charged.
		Play.Do("click EpicBoxByGems");
		Assert.Equal(5, Play.Pref("gem"));
		shown = Play.Do("click NormalBoxByGems", "show");
		Assert.Contains("BuyMoreGemsPanel", shown);
		Assert.Equal(5, Play.Pref("gem"));
	}

	[Fact]
	public void BoxWeightsDropPerDrawAndCappedPiecesAreNeverDrawn()
	{
		// Fighter 3's pieces (reward 12) are capped at 5; fighter 1's skin owned removes its pieces (17).
		using var saved = Play.OnSavedData(("ManhType2", 5), ("type0", 1), ("gem", 1000));
		UnityEngine.Random.InitState(7);
		OpenLuckyBox box = UnityEngine.Object.FindObjectsOfType<OpenLuckyBox>().First(b => b.typeBox == 0);
		// Both weights start at 0: the capped pieces and the owned skin's pieces are out of the
		// cycle before any draw.
		Assert.Equal(0, Play.Pref("BoxOdds0_12"));
		Assert.Equal(0, Play.Pref("BoxOdds0_17"));
		// Total of the 21 reward weights, BoxOdds0_0 to BoxOdds0_20.
		int before = Enumerable.Range(0, 21).Sum(i => Play.Pref("BoxOdds0_" + i));
		for (int i = 0; i < 10; i++)
			box.OpenLuckyNormalBox();
		// Ten boxes are 30 draws, each lowering the total by one; the capped count stays 5, and
		// fighter 1 gains no pieces.
		Assert.Equal(before - 30, Enumerable.Range(0, 21).Sum(i => Play.Pref("BoxOdds0_" + i)));
		Assert.Equal(5, Play.Pref("ManhType2"));
		Assert.Equal(0, Play.Pref("ManhType0"));
		// The cycle is the 113 draws the weights allow: on the 113th they are all restored, the 114th takes one.
		for (int i = 0; i < 28; i++)
			box.OpenLuckyNormalBox();
		// 38 boxes are 114 draws: draw 113 restores the weights and draw 114 takes one, so the
		// count is 1 and the total is one below the start.
		Assert.Equal(1, Play.Pref("BoxOpened0"));
		Assert.Equal(before - 1, Enumerable.Range(0, 21).Sum(i => Play.Pref("BoxOdds0_" + i)));
	}

	[Fact]
	public void RewardedButtonsPayWhatTheyShowOncePerCooldown()
	{
		using var saved = Play.OnSavedData();
		string shown = Play.Do("click CoinShopButton", "wait 0.1", "show");
		// 200 is the gold a free coin button pays, as the cooldown test shows.
		Assert.Contains("ShowCoinShop: 200", shown);
		Assert.Contains("ShowGemFree: +1", shown);
		shown = Play.Do("click FreeBtnShop", "click FreeBtnFree", "click GemFree", "click GemCoin", "wait 0.1", "click FreeBtnShop", "click GemCoin", "show");
		// The second presses of FreeBtnShop and GemCoin pay nothing, so these totals come from the
		// first four clicks only.
		Assert.Equal(1400, Play.Pref("gold"));
		Assert.Equal(7, Play.Pref("gem"));
		// A fresh save is a new user, so the shop button's cooldown is 20 minutes and reads
		// 00:19:5x.
		Assert.Contains("timeFreeBtnShop: 00:19:5", shown);
		Assert.Contains("button GemCoin is off", shown);
	}

	[Fact]
	public void CooldownLastsTheTierMinutesAndEndsOnTime()
	{
		// A launch counted past CountTimePlaytoCheckUser is a free user: 30 minutes instead of a new user's 20.
		using var saved = Play.OnSavedData(("CountPlay", 100));
		// With CountPlay at 100, the wait is 30 minutes, shown as 00:29:5x.
		string shown = Play.Do("click CoinShopButton", "wait 0.1", "click FreeBtnFree", "wait 0.1", "show");
		Assert.Contains("timeFreeBtnFree: 00:29:5", shown);
		// A cooldown ending a minute from now holds the button; one ended a second ago frees it.
		PlayerPrefs.SetString("earnCoin2", DateTime.Now.AddMinutes(1).ToBinary().ToString());
		Scene.Build();
		Assert.Contains("is off", Play.Do("click CoinShopButton", "wait 0.1", "click FreeBtnFree"));
		PlayerPrefs.SetString("earnCoin2", DateTime.Now.AddSeconds(-1).ToBinary().ToString());
		Scene.Build();
		int gold = Play.Pref("gold");
		// Play.Do prints nothing for a click that works, so empty output plus 200 more gold shows
		// the button is free again.
		Assert.Equal("", Play.Do("click CoinShopButton", "wait 0.1", "click FreeBtnFree").Trim());
		Assert.Equal(gold + 200, Play.Pref("gold"));
	}

	[Fact]
	public void DailyGiftPaysTodayAndComesBackAfterQuittingUnclaimed()
	{
		using var saved = Play.OnSavedData(("level_name", 1));
		string shown = Play.Do("show");
		// At level_name 1 the gift panel opens on launch.
		Assert.Contains("DailyGiftPanel", shown);
		Play.Do("press UIcontroler.Disable_Daily", "wait 3");
		// Claiming day 1 leaves 2000 gold and sets Present5 to 4.
		Assert.Equal(2000, Play.Pref("gold"));
		Assert.Equal(4, Play.Pref("Present5"));
		// The next day: day 2 shows; quitting with it open puts it back for the next launch.
		PlayerPrefs.SetString("begindaily", Yesterday());
		Scene.Build();
		// With begindaily set to yesterday, Scene.Build moves on one day: countday becomes 1.
		Assert.Equal(1, Play.Pref("countday"));
		Play.Do("quit");
		// Quitting with the day unclaimed puts countday back to 0 and keeps begindaily at
		// yesterday, so the next build offers day 2 again; claiming it sets countday 1 and
		// Present0 4.
		Assert.Equal(0, Play.Pref("countday"));
		Assert.Equal(Yesterday(), PlayerPrefs.GetString("begindaily"));
		Scene.Build();
		Play.Do("press UIcontroler.Disable_Daily");
		Assert.Equal(1, Play.Pref("countday"));
		Assert.Equal(4, Play.Pref("Present0"));
	}

	[Fact]
	public void DailyGiftCalendarWrapsAfterDay28AndVideoButtonsComeOncePerDay()
	{
		using var saved = Play.OnSavedData(("level_name", 1), ("countday", 27));
		PlayerPrefs.SetString("begindaily", Yesterday());
		Scene.Build();
		// countday 27 is the 28th day; the new day wraps it to 0.
		Assert.Equal(0, Play.Pref("countday"));
		UIcontroler ui = Play.Find<UIcontroler>();
		Assert.True(ui.videoAds1.activeSelf);
		Play.Do("press UIcontroler.Dasudungquangcao");
		Scene.Build();
		// videoAds1 shows on the new day; after Dasudungquangcao it stays hidden on a rebuild the
		// same day.
		Assert.False(Play.Find<UIcontroler>().videoAds1.activeSelf);
	}

	[Fact]
	public void DailyTasksFillFromWinsPayOnceAndResetNextDay()
	{
		using var saved = Play.OnSavedData(("gold_daily_quest2", 1000));
		// 1000 in gold_daily_quest2 completes task 2, so the task dot shows at launch.
		Assert.Contains("DailyTaskDot", Play.Do("wait 0.1", "show"));
		string shown = Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 2");
		// Calling the victory directly fills task 1, which then shows 100%.
		Play.Find<Done_GameController>().hienthiVictory();
		shown = Play.Do("wait 3", "click HomeButton", "click DailyTaskButton", "show");
		Assert.Contains("Task1: 100%", shown);
		int gold = Play.Pref("gold");
		Play.Do("press UIcontroler.ComQ1", "press UIcontroler.ComQ2", "press UIcontroler.ComQ3");
		// The three claims pay 3000 gold between them and mark comq3.
		Assert.Equal(gold + 3000, Play.Pref("gold"));
		Assert.Equal(1, Play.Pref("comq3"));
		PlayerPrefs.SetString("begindaily", Yesterday());
		Scene.Build();
		// The new day clears the claims and the progress, and the dot goes.
		Assert.Equal(0, Play.Pref("comq1"));
		Assert.Equal(0, Play.Pref("gold_daily_quest1"));
		shown = Play.Do("wait 0.1", "click DailyTaskButton", "show");
		Assert.Contains("Task1: 0%", shown);
		Assert.DoesNotContain("DailyTaskDot", shown);
	}

	[Fact]
	public void MainQuestsPayTierByTierAndTheRedDotFollows()
	{
		using var saved = Play.OnSavedData(("Q0", 600), ("Q8", 1));
		string shown = Play.Do("wait 0.1", "show");
		Assert.Contains("QuestDot", shown);
		// Quest0.1.0 is clicked three times: two tiers pay, and the third click finds 2000 not
		// reached.
		shown = Play.Do("click MainQuestButton", "wait 0.1", "click Quest0.1.0", "click Quest0.1.0", "click Quest0.1.0", "click Quest8.1.0", "show");
		// Tiers 100 and 500 paid 200 + 500 gold; 2000 is not reached; the hard-boss quest paid 5 gems.
		Assert.Contains("button Quest0.1.0 is off", shown);
		Assert.Contains("Quest0: 1000 | Kill 2000 chickens | Progress  600/2000", shown);
		// LVQ0 at 2 counts the two paid tiers.
		Assert.Equal(2, Play.Pref("LVQ0"));
		Assert.Equal(1700, Play.Pref("gold"));
		Assert.Equal(10, Play.Pref("gem"));
		Assert.DoesNotContain("QuestDot", Play.Do("click MainQuestBack", "wait 0.1", "show"));
	}

	[Fact]
	public void SaleTestFlightReturnsToTheMainMenu()
	{
		using var saved = Play.OnSavedData(("level_name", 1));
		// The sale panel appears three seconds after launch at level_name 1.
		Assert.Contains("SaleFighterPanel", Play.Do("wait 3", "show"));
		Play.Do("click SaleTry0", "wait 2", "touch 540 200");
		GameObject inGame = Play.Find<UIcontroler>().InGame;
		// Aim at the nearest enemy until the flight ends.
		for (int i = 0; i < 720 && inGame.activeSelf; i++)
		{
			// World x maps to screen x as 540 + 192x, so an enemy at x = 1.5 puts the finger at
			// 828; only enemies below y 5 and within 3 of the centre are chased, and 720 waits of
			// 0.25 s cap the flight at three minutes.
			GameObject e = EngineHost.AllObjects.FirstOrDefault(g => g.activeInHierarchy && g.tag == "Enemy" && g.GetComponent<Done_DestroyByContact>() != null
				&& g.transform.position.y < 5 && Mathf.Abs(g.transform.position.x) < 3);
			if (e != null)
				Play.Do("move " + (540 + e.transform.position.x * 192) + " 200");
			Play.Do("wait 0.25");
		}
		string shown = Play.Do("release", "wait 1", "show");
		// The flight ends at the main menu, with the gold line shown.
		Assert.Contains("Panels: MenuChuan, MainMenu", shown);
		Assert.Contains("gold: ", shown);
	}

	[Fact]
	public void SaleTestFlightOfASkinGivesTheSkinToTheFighterTriedOnly()
	{
		// Fighter 3 owned: the sale offers its skin (slot 4), tried from the menu while the hangar's fighter is fighter 1.
		using var saved = Play.OnSavedData(("level_name", 1), ("damua3", 1));
		Play.Do("wait 3", "click SaleTry4", "wait 1");
		// Only index 3, the fighter damua3 marks, holds the tried skin; index 0, the hangar's
		// fighter, stays 0.
		Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0 }, ControlSkin.controlSkin.sohieuskinTamthoi);
	}

	[Fact]
	public void UpgradeHintGoesOffOnceTheFighterIsMaxed()
	{
		// Ten power and three limit upgrades use all the gold and gems; the last of each was affordable up to its press.
		using var saved = Play.OnSavedData(("gold", 45000), ("gem", 70), ("level_name", 60));
		UIcontroler ui = Play.Find<UIcontroler>();
		Play.Do("click HangarButton");
		for (int i = 0; i < 10; i++)
			Play.Do("press UIcontroler.Upgrade_power");
		Play.Do("press UIcontroler.Upgrade_limitlv", "press UIcontroler.Upgrade_limitlv", "press UIcontroler.Upgrade_limitlv");
		// Power 10 to 20 and limit 10 to 13 spend exactly the 45000 gold and 70 gems, so nothing
		// is left to afford and the hint is off.
		Assert.Equal(new[] { 20, 13, 0, 0 }, new[] { "power0", "limitlv0", "gold", "gem" }.Select(Play.Pref));
		Assert.False(ui.NoteUpgrade[0].activeSelf);
	}

	[Fact]
	public void BoxCycleEndsWhenCappedPiecesShortenItSinceTheLastLaunchOrDuringPlay()
	{
		// The last launch drew 118 of the 119-draw cycle; fighter 3's pieces have reached their cap since, so it is 116 long now.
		using var saved = Play.OnSavedData(("BoxOpened0", 118), ("ManhType2", 5), ("gem", 1000));
		UnityEngine.Random.InitState(7);
		OpenLuckyBox box = UnityEngine.Object.FindObjectsOfType<OpenLuckyBox>().First(b => b.typeBox == 0);
		box.OpenLuckyNormalBox();
		// The 118 draws already pass the now 116-long cycle; this box's three draws restart it,
		// and BoxOpened0 ends at 2.
		Assert.Equal(2, Play.Pref("BoxOpened0"));
		// Fighter 5's skin is got in play: its pieces leave the cycle, and every draw to the cycle's end still gives a reward.
		PlayerPrefs.SetInt("type4", 1);
		for (int i = 0; i < 40; i++)
		{
			box.OpenLuckyNormalBox();
			// After type4 is set, the total weight never falls to 0 over 40 boxes (120 draws), so
			// every draw still has a reward to pick.
			Assert.NotEqual(0, Enumerable.Range(0, 21).Sum(k => Play.Pref("BoxOdds0_" + k)));
		}
	}

	[Fact]
	public void PreviewFlashGoesOutWhenTheFighterIsSwitchedRightAfterAShot()
	{
		Play.Fresh();
		UIcontroler ui = Play.Find<UIcontroler>();
		Play.Do("click HangarButton");
		FireAnim preview = ui.fireanim;
		// Fighters 0, 1 and 5 show a muzzle flash for 0.04 s a shot; switching away within it stops their fire at level 0.
		foreach (var (flash, fighter) in new[] { (preview.type0.loesang, 0), (preview.type1.loesang, 1), (preview.type5.loesang, 5) })
		{
			// Steps on until showing_player is the wanted fighter.
			while (ui.showing_player != fighter)
				Play.Do("press UIcontroler.NextPlayer");
			// Polls in 0.01 s steps, for at most 3 s, to catch the 0.04 s flash.
			for (int i = 0; i < 300 && !flash.activeSelf; i++)
				Play.Do("wait 0.01");
			Assert.True(flash.activeSelf);
			// Switching right after a shot must still put the flash out within one second.
			Play.Do("press UIcontroler.NextPlayer", "wait 1");
			Assert.False(flash.activeSelf);
		}
	}

	[Fact]
	public void PreviewHoldsTheTopLevelTwoSecondsOnEveryPass()
	{
		Play.Fresh();
		Play.Do("click HangarButton");
		// Level 13 fires twelve bullets a volley from 13.4 s to 15.4 s, then from 28.4 s to 30.4 s on the next pass.
		Transform ship = Play.Find<UIcontroler>().fireanim.type0.transform, shots = GameObject.FindGameObjectWithTag("chuadanplayer").transform;
		// 30.1 s falls inside the second window, 28.4 s to 30.4 s.
		Play.Do("wait 30.1");
		// At least twelve active bullets within 3 units of the ship means a level-13 volley is on
		// screen.
		Assert.True(shots.Cast<Transform>().Count(t => t.gameObject.activeSelf && (t.position - ship.position).magnitude < 3f) >= 12);
	}
}
