using System;
using System.Linq;
using Facebook.Unity;
using GameSparks.Core;
using UnityEngine;
using Xunit;

// J39 to J47: the fighter sale, double coins, the 30-day pack, the offers and remove ads, rating, Facebook, the
// leaderboard, the push reminders, interstitials, analytics and the remote settings.
[Collection("scene")]
public class ServiceTests
{
	// Level 1 of a first play won by skipping its three waves from the developer button; the victory panel shows.
	static string Win()
	{
		// Seeding the random generator makes the waves of this win repeat from run to run.
		UnityEngine.Random.InitState(1);
		Play.Do("press FirstPlay.AutoSelect", "wait 4");
		// Each of the three waves is skipped by pressing HackDestroy twice, then waiting 8 seconds
		// for the next wave or the result.
		for (int i = 0; i < 3; i++)
			Play.Do("press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy", "wait 8");
		return Play.Do("show");
	}

	// A run of level 1 given up at once: the defeat panel, its score submitted.
	static string Lose()
	{
		return Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 1",
			"press Done_GameController.TuChoiHoiSinh", "wait 2", "show");
	}

	// The main menu shown again (back from the campaign map), as after a run.
	static string BackToMenu(float wait)
	{
		return Play.Do("click CampaignButton", "wait 0.1", "click CampaignBack", "wait " + wait, "show");
	}

	/// <summary>
	/// Paid mode lasts only while buy runs, and the finally turns it off even if buy throws. Clicks
	/// outside Paid therefore reach the store unpaid.
	/// </summary>
	static void Paid(Action buy)
	{
		Store.SetPaidForTest(true);
		try { buy(); } finally { Store.SetPaidForTest(false); }
	}

	// The lines the game logs while body runs.
	static System.Collections.Generic.List<string> Logged(Action body)
	{
		var log = new System.Collections.Generic.List<string>();
		// The handler is removed in the finally, so later tests do not keep filling this list.
		Debug.Logged += log.Add;
		try { body(); } finally { Debug.Logged -= log.Add; }
		return log;
	}

	/// <summary>
	/// Gives the DateTime.ToBinary value as a decimal string, the form these tests write into the
	/// game's date prefs.
	/// </summary>
	static string Stamp(DateTime t)
	{
		return t.ToBinary().ToString();
	}

	[Fact]
	public void FighterSaleOpensCountsDownClosesAndLetsTheFighterBeTried()
	{
		Play.Fresh();
		PlayerPrefs.SetInt("level_name", 1);
		string shown = BackToMenu(3);
		Assert.Contains("SaleFighterPanel", shown);
		// A minute count of 59 means the sale timer started within the last hour.
		Assert.Contains("SaleTimeLeft: Time left: 59:", shown);
		shown = Play.Do("click SaleCloseButton", "wait 0.1", "show");
		Assert.DoesNotContain("SaleFighterPanel", shown);
		// Closing the panel leaves the countdown running on the menu.
		Assert.Contains("SaleTimeLeft: Time left: 59:", shown);
		Play.Do("click SaleFighterButton", "click SaleBuy0");
		// Without Paid, the request is recorded but damua3 stays 0, so the fighter is not granted.
		Assert.Equal("fighter3", Store.Requests.Last());
		Assert.Equal(0, Play.Pref("damua3"));
		shown = Play.Do("click SaleTry0", "wait 2", "show");
		Assert.Contains("TEST FIGHTER", shown);
		Assert.DoesNotContain("SaleFighterPanel", shown);
	}

	[Fact]
	public void ResultCoinsDoubleByVideoAndTheSaleOffersBuyingItForEver()
	{
		Play.Fresh();
		// Signing in first is what lets the win's score reach the server.
		Play.Do("press FB_Controller.setInit");
		string shown = Win();
		Assert.Contains("VictoryPanel", shown);
		// The win's score, counted into the total, reached the server.
		Assert.True(Play.Pref("totalscore") > 0);
		Assert.Equal(Play.Pref("totalscore"), GameSparksServer.SignedIn.Best["MAX-SCORE"]);
		Assert.Contains("x2 coins: watch a video", shown);
		Assert.Contains("x2 coins for ever: sale", shown);
		// The first clear of level 1 pays 1050, plus the coins picked up.
		int bonus = Done_GameController.Current.BonusCoin;
		// With a bonus of 37 coins, the text reads "1,087".
		Assert.Contains("tienthudc1: " + (1050 + bonus).ToString("#,##0"), shown);
		int gold = Play.Pref("gold"), videos = AdNetwork.VideosShown;
		shown = Play.Do("click X2VideoButton", "show");
		Assert.Equal(videos + 1, AdNetwork.VideosShown);
		Assert.Equal(gold + 1050 + bonus, Play.Pref("gold"));
		// The video adds 1050 plus the bonus to gold, but the shown total becomes 2100 plus the
		// bonus. With a bonus of 37, gold rises by 1087 and the text reads "2,137".
		Assert.Contains("tienthudc1: " + (2100 + bonus).ToString("#,##0"), shown);
		Assert.DoesNotContain("x2 coins", shown);
	}

	[Fact]
	public void OwnedDoubleCoinsDoubleEveryResultWithoutAsking()
	{
		Play.Fresh();
		Paid(() => Play.Do("press CC_Interface.PurchaseItem 1"));
		Assert.Equal(1, Play.Pref("x2coin"));
		int gold = Play.Pref("gold");
		string shown = Win();
		int bonus = Done_GameController.Current.BonusCoin;
		Assert.Contains("tienthudc1: " + (2100 + bonus).ToString("#,##0"), shown);
		Assert.DoesNotContain("x2 coins", shown);
		// Gold gets twice the whole result while the text shows 2100 plus the bonus. With a bonus
		// of 37, gold rises by 2174 and the text reads "2,137".
		Assert.Equal(gold + 2 * (1050 + bonus), Play.Pref("gold"));
	}

	[Fact]
	public void PackIsBoughtThenClaimedOnceADay()
	{
		Play.Fresh();
		PlayerPrefs.SetInt("level_name", 4);
		string shown = Play.Do("wait 6", "show");
		// After level 3 the menu gives way to the pack, once.
		Assert.Contains("Pack30DaysPanel, PanelMua", shown);
		Assert.DoesNotContain("MainMenu", shown);
		Play.Do("click BuyPackButton");
		// The unpaid click leaves no purchase key.
		Assert.False(PlayerPrefs.HasKey("DaMuaGoi30ngay"));
		int gem = Play.Pref("gem");
		Paid(() => Play.Do("click BuyPackButton"));
		shown = Play.Do("show");
		Assert.Equal(gem + 150, Play.Pref("gem"));
		Assert.Contains("PackDay: Day 1/30", shown);
		Assert.Contains("ClaimButton: Claim", shown);
		shown = Play.Do("click ClaimButton", "click ClaimButton", "show");
		// Buying adds 150 gems and the first claim adds 25 more. The second click adds nothing, so
		// the total is 175.
		Assert.Equal(gem + 175, Play.Pref("gem"));
		Assert.Equal(2, Play.Pref("Present0"));
		Assert.Contains("ClaimButton: Claimed", shown);
		// Reopening after the buy shows the claim page, PanelNhan, not the buying page.
		shown = Play.Do("click Pack30DaysBack", "press watchtoEarnCoins.OpenAutoSub", "show");
		Assert.Contains("Pack30DaysPanel, PanelNhan", shown);
	}

	[Fact]
	public void PackClaimsOnItsThirtiethDayAndExpiresAfterIt()
	{
		// Runs twice: lastDay 0 makes today the pack's 30th day, and -1 makes the 30 days end
		// yesterday.
		for (int lastDay = 0; lastDay >= -1; lastDay--)
		{
			Play.Fresh();
			Paid(() => Play.Do("press CC_Interface.PurchaseItem 4"));
			for (int i = 0; i < 30; i++)
				PlayerPrefs.SetString("NAMEOFDAY" + i, Stamp(DateTime.Now.AddDays(lastDay - 29 + i)));
			int gem = Play.Pref("gem");
			Assert.Equal("", Play.Do("click Pack30DaysButton", "click ClaimButton").Trim());
			Assert.Equal(lastDay == 0 ? gem + 25 : gem, Play.Pref("gem"));
			// Only a pack still in its 30 days keeps its purchase key. The expired run loses it.
			Assert.Equal(lastDay == 0, PlayerPrefs.HasKey("DaMuaGoi30ngay"));
		}
		Assert.False(PlayerPrefs.HasKey("Datontai29"));
	}

	[Fact]
	public void OffersOpenOneAfterAnotherPastTheirDeathCountsAndStayShutOnceBought()
	{
		Play.Fresh();
		var check = Done_GameController.Current.checkOffer;
		// Counts on each side of the thresholds: only 2, 6 and 11 open a panel, so 5 opens none
		// and 6 opens the second.
		foreach (int deaths in new[] { 1, 2, 5, 6, 10, 11 })
		{
			PlayerPrefs.SetInt("countDie", deaths);
			BackToMenu(0.1f);
			bool[] open = check.panelOffer.Select(p => p.activeSelf).ToArray();
			Assert.Equal(new[] { deaths == 2, deaths == 6, deaths == 11 }, open);
			Assert.Equal(deaths > 10, check.offer[2].activeSelf);
			foreach (GameObject p in check.panelOffer.Where(p => p.activeSelf))
				Play.Do("click " + p.name.Replace("Panel", "Close"));
		}
		Paid(() => Play.Do("click OfferButton1", "click GreatOfferBuy"));
		Assert.Equal(1, Play.Pref("GreatOffer"));
		Assert.Equal(1, Play.Pref("PaidUser"));
		// Buying the second offer hides both its button and its panel.
		Assert.False(check.offer[1].activeSelf || check.panelOffer[1].activeSelf);
	}

	[Fact]
	public void EverySixthReplayShowsAnOfferAndNotBuyingItReplays()
	{
		Play.Fresh();
		UnityEngine.Random.InitState(3);
		Lose();
		// A count of 6 is the replay that shows an offer.
		PlayerPrefs.SetInt("Count_replay", 6);
		string shown = Play.Do("press Done_GameController.Before_Replay_this_level", "show");
		Assert.Contains("GameOverPanel", shown);
		GameObject offer = Done_GameController.Current.checkOffer.panelOffer.Single(p => p.activeSelf);
		shown = Play.Do("click " + offer.name.Replace("Panel", "Close"), "wait 1", "show");
		Assert.DoesNotContain("GameOverPanel", shown);
		Assert.DoesNotContain(offer.name, shown);
		// Declining the offer still replays, and the count moves on to 7.
		Assert.Equal(7, Play.Pref("Count_replay"));
	}

	[Fact]
	public void RatePanelComesOnTheSecondCountedWinAndRatingOpensTheStore()
	{
		Play.Fresh();
		PlayerPrefs.SetInt("level_name", 4);
		// These two prefs make this win the second counted one.
		PlayerPrefs.SetInt("sovan", 1);
		string shown = Win();
		Assert.Contains("RatePanel", shown);
		shown = Play.Do("click RateButton", "show");
		Assert.DoesNotContain("RatePanel", shown);
		Assert.Equal(1, Play.Pref("darate"));
		// The store link is built from the app's identifier.
		Assert.Contains("https://play.google.com/store/apps/details?id=" + Application.identifier, Application.OpenedURLs);
	}

	[Fact]
	public void FacebookReconnectsARememberedPlayerSharesLikesAndPaysTheGoldOnce()
	{
		Play.Fresh();
		// A remembered login makes boot reconnect within 6 seconds without showing the login
		// panel.
		PlayerPrefs.SetInt("FB_Login", 1);
		string shown = null;
		var log = Logged(() => shown = Play.Do("wait 6", "show"));
		Assert.DoesNotContain("LoginPanel", shown);
		Assert.True(FB.IsLoggedIn);
		Assert.Contains("Event: LoginFacebook", log);
		Assert.Single(GameSparksServer.Players);
		int gold = Play.Pref("gold");
		Play.Do("press FB_Controller.shareGame", "press FB_Controller.likepage", "press FB_Controller.DienDanChemGio",
			"press UIcontroler.Dalike", "press UIcontroler.Dalike", "press UIcontroler.LikeDienDan", "press UIcontroler.LikeDienDan");
		Assert.Single(FB.SharedLinks);
		// The page and the forum each open one Facebook URL.
		Assert.Equal(2, Application.OpenedURLs.Count(u => u.StartsWith("https://www.facebook.com/")));
		Assert.Equal(gold + 540, Play.Pref("gold"));
		Play.Do("press FB_Controller.Logout");
		Assert.False(FB.IsLoggedIn);
	}

	[Fact]
	public void LeaderboardRanksTheScoresTheGamePostedAndAResultSubmitsAgain()
	{
		Play.Fresh();
		try
		{
			PlayerPrefs.SetInt("totalscore", 500);
			// The default player posts 500 and logs out. The second identity then posts 900, so
			// the board holds two players.
			Play.Do("press FB_Controller.setInit", "press FB_Controller.Logout");
			FB.TestUserId = "2";
			FB.TestUserName = "Second Pilot";
			PlayerPrefs.SetInt("totalscore", 900);
			Play.Do("press FB_Controller.setInit");
			string shown = Play.Do("click LeaderboardButton", "wait 0.1", "show");
			var rows = Play.Find<Leaderboard>().entries.Select(e => e.GetComponent<LeaderboardEntry>()).ToList();
			// Rows are ranked by score, highest first.
			Assert.Equal(new[] { "1:Second Pilot:900", "2:Test Player:500" }, rows.Select(r => r.Rank.text + ":" + r.UserName.text + ":" + r.Score.text));
			Assert.Contains("userName: Second Pilot", shown);
			Assert.Contains("rank: 1", shown);
			PlayerPrefs.SetInt("totalscore", 1200);
			Play.Do("click LeaderboardBack");
			// Losing a run resubmits the raised total, so the server best becomes 1200.
			var log = Logged(() => Lose());
			Assert.Equal(1200, GameSparksServer.SignedIn.Best["MAX-SCORE"]);
			Assert.Contains("Event: SubmitScore_Campaign", log);
		}
		finally
		{
			// Restores the default identity so later tests sign in as it.
			FB.TestUserId = "100000000000001";
			FB.TestUserName = "Test Player";
		}
	}

	[Fact]
	public void TwoDailyRemindersAtStartAndTheComeBackReminderAfterTheThirdResult()
	{
		Play.Fresh();
		// The list stays live: it is read again after each loss.
		var all = AndNotify.NotificationSetup.AllScheduled;
		Assert.Equal(new[] { 1, 2 }, all.Select(n => n.Id));
		Assert.Equal(new[] { 12, 20 }, all.Select(n => n.Start.Hour));
		Assert.All(all, n => Assert.Equal(TimeSpan.FromDays(1), n.Every));
		Lose();
		Lose();
		// The comeback reminder is added only with the third result.
		Assert.Equal(2, all.Count);
		Lose();
		var back = all.Single(n => n.Id == 3);
		// Repeats once a day, 20 times.
		Assert.Equal(TimeSpan.FromSeconds(86400), back.Every);
		Assert.Equal(20, back.Count);
	}

	[Fact]
	public void RemoteSettingsApplyAndInterstitialsStopOnceAdsAreRemoved()
	{
		Play.Fresh();
		var earn = watchtoEarnCoins.Current;
		// One short wait is enough for the remote values to load.
		Play.Do("wait 0.1");
		Assert.True(earn.IsLoadRemote);
		Assert.Equal(0.7f, earn.hesodame[0], 3);
		Assert.Equal(2400, int.Parse(earn.CoinToUseLuckyWheel1.text));
		PlayerPrefs.SetInt("level_name", 2);
		int ads = AdNetwork.InterstitialsShown;
		// Level 2 is an ad level, so going home shows one interstitial.
		Play.Do("press Done_GameController.HomeBtn");
		Assert.Equal(ads + 1, AdNetwork.InterstitialsShown);
		var log = Logged(() => Paid(() => Play.Do("click CoinShopButton", "click RemoveAdsButton")));
		Play.Do("press Done_GameController.HomeBtn");
		// After removing ads, the same step shows none.
		Assert.Equal(ads + 1, AdNetwork.InterstitialsShown);
		Assert.Contains("Event: Purchase_removeads_forever", log);
	}

	[Fact]
	public void InterstitialsComeFromTheFirstAdLevelEveryStep()
	{
		Play.Fresh();
		// With a step of 3, ads come on levels 2, 5 and 8.
		watchtoEarnCoins.Current.LevelNextShowAds = 3;
		var shownAt = new System.Collections.Generic.List<int>();
		for (int level = 1; level <= 8; level++)
		{
			PlayerPrefs.SetInt("level_name", level);
			int ads = AdNetwork.InterstitialsShown;
			Play.Do("press Done_GameController.HomeBtn");
			if (AdNetwork.InterstitialsShown > ads)
				shownAt.Add(level);
		}
		Assert.Equal(new[] { 2, 5, 8 }, shownAt);
	}

	[Fact]
	public void RemoveAdsForSevenDaysCountsFromNowOnceAnEarlierBuyRanOut()
	{
		// A relaunch that finds the end of a 7-day buy of a month ago.
		using (Play.OnSavedData(("level_name", 2)))
		{
			// The 7 days of this buy ran out long ago.
			PlayerPrefs.SetString("RemoveAdd7day", Stamp(DateTime.Now.AddDays(-30)));
			// Rebuilds the scene, so the game reads the old stamp as on a relaunch.
			Scene.Build();
			Paid(() => Play.Do("click CoinShopButton", "click RemoveAds7DaysButton", "wait 0.1"));
			Assert.True(watchtoEarnCoins.Current.isRemovead);
			int ads = AdNetwork.InterstitialsShown;
			Play.Do("press Done_GameController.HomeBtn");
			Assert.Equal(ads, AdNetwork.InterstitialsShown);
			// Just under 7 days are left, counted from now rather than from the old stamp.
			Assert.StartsWith("06d:23h:59m", watchtoEarnCoins.Current.Removeadd.text);
		}
	}
}
