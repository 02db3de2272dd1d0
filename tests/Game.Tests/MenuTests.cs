/*
 * Checks the main menu: the first Play press, the campaign map's nodes and lines, settings that
 * survive a rebuild, the reset menu item, the tap-opened developer panel and its helpers, the
 * prototype scene, daily claims, the quest dot and the home chicken's tween. Each test drives the
 * scene through Play.Do and reads PlayerPrefs through Play.Pref, starting from Play.Fresh or from
 * a save given to Play.OnSavedData inside a using block.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// J2 first play, J3 the campaign map, J5 settings, J6 the reset menu item, J48 the developer panel, J49 the prototype,
// J37 daily task and gift claims, J38 the quest dot.
[Collection("scene")]
public class MenuTests
{
	static int Line(GameObject[] lines, int i) { return lines[i].GetComponent<duongnoi>().trangthai; }

	[Fact]
	public void FirstPlayStartsLevelOneWithTenThousandLivesThenOnlyOpensTheMap()
	{
		Play.Fresh();
		string shown = Play.Do("click PlayButton", "wait 2", "show");
		Assert.Contains("InGame", shown);
		Assert.Contains("LEVEL 1 - WAVE", shown);
		// The lives counter mang is 10000 on this first play.
		Assert.Equal(10000, Play.Find<Done_GameController>().mang);
		Play.Fresh();
		// A fresh save with begindaily set to today sends Play to the map instead of straight into
		// level 1.
		PlayerPrefs.SetString("begindaily", DateTime.Today.ToString());
		shown = Play.Do("click PlayButton", "wait 2", "show");
		Assert.Contains("CampaignMap", shown);
		Assert.DoesNotContain("InGame", shown);
		Play.Do("click CampaignBack", "click EndlessButton");
		// FirstClick is set by the Endless press.
		Assert.Equal(1, Play.Pref("FirstClick"));
	}

	[Fact]
	public void MapOpensTheNodesPathsAndBossesUpToTheLevelReached()
	{
		using (Play.OnSavedData(("level_name", 4)))
		{
			string shown = Play.Do("click CampaignButton", "wait 1", "show");
			// Carriage returns are stripped so the line-end match works with either newline style.
			Assert.Contains("Level4: 4\n", shown.Replace("\r", ""));
			Assert.Contains("Level5: 5 | next", shown);
			Assert.DoesNotContain("Level6", shown);
			Assert.Contains("BossOnMap1: Boss 2", shown);
			Assert.DoesNotContain("BossOnMap2", shown);
			Assert.Contains("BossHand: Tap the boss", shown);
			UIcontroler ui = Play.Find<UIcontroler>();
			Assert.Equal(new[] { 1, 1, 1, 2, 0 }, Enumerable.Range(0, 5).Select(i => Line(ui.line, i)));
			Assert.Equal(2, Line(ui.lineDacbiet, 0));
			// The Binhthuong line has three points at level 4.
			Assert.Equal(3, ui.Binhthuong.GetComponent<LineRenderer>().positionCount);
			Play.Do("click CampaignBack");
			Assert.Equal(0, Line(ui.line, 3));
		}
	}

	[Fact]
	public void MusicSoundAndControlChoicesOutlastARestartAndQuitEndsThePlayer()
	{
		using (Play.OnSavedData())
		{
			Play.Do("click SettingsButton", "click MusicOn", "click SoundOn", "click TouchIcon");
			Assert.True(Play.Find<UIcontroler>().player.ismove);
			// The rebuild between the two halves checks that the choices come back from the save.
			Scene.Build();
			string shown = Play.Do("click SettingsButton", "show");
			Assert.Contains("Music: off", shown);
			Assert.Contains("Sound: off", shown);
			Assert.Contains("Control: drag", shown);
			Assert.True(GameObject.Find("MenuMusic").GetComponent<AudioSource>().mute);
			Assert.True(Play.Find<UIcontroler>().player.ismove);
			Play.Do("click QuitButton");
			// QuitButton both requests the application quit and sets Commands.Quit.
			Assert.True(Application.QuitRequested);
			Assert.True(Commands.Quit);
		}
	}

	[Fact]
	public void ResetMenuItemClearsAllSavedData()
	{
		Play.Fresh();
		// A fresh launch writes some prefs, so the list is not empty before the menu item clears
		// it.
		Assert.NotEqual("", Play.Do("prefs").Trim());
		Play.Do("menu JALVINOR/Reset Jalvinor");
		Assert.Equal("", Play.Do("prefs").Trim());
	}

	[Fact]
	public void TapSequenceOpensTheDeveloperPanelThatSetsProgressSkipsWavesAndShowsTheLog()
	{
		Play.Fresh();
		// HackTap2 only answers after four HackTap1 taps; three HackTap2 taps then open the panel.
		Assert.Contains("is off", Play.Do("click HackTap2"));
		Play.Do("click HackTap1", "click HackTap1", "click HackTap1", "click HackTap1");
		Assert.Contains("HackPanel", Play.Do("click HackTap2", "click HackTap2", "click HackTap2", "show"));
		string shown = Play.Do("type GoldHack 50000", "type LevelHack 5", "type GemHack 300", "click HackToggle", "click ReportToggle",
			"click HackOkButton", "show");
		Assert.Contains("gold: 50000", shown);
		// The typed level 5 is saved as level_name 4; the two toggles set YouAreHacker and
		// HackDestroy.
		Assert.Equal(new[] { 4, 300, 1, 1 }, new[] { "level_name", "gem", "YouAreHacker", "HackDestroy" }.Select(Play.Pref));
		shown = Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 6",
			"click SkipWaveButton", "click SkipWaveButton", "wait 5", "show");
		Assert.Contains("WAVE  2/3", shown);
		Assert.Contains("Reporter: ", shown);
	}

	[Fact]
	public void DeveloperResetHelpersAndGiftCounters()
	{
		Play.Fresh();
		int present = Play.Pref("Present1");
		PlayerPrefs.SetInt("limitlv3", 14);
		PlayerPrefs.SetInt("damua5", 1);
		PlayerPrefs.SetInt("Q8", 7);
		Play.Do("press UIcontroler.HackResetLevel_Player", "press UIcontroler.Hack_ResetMainQuest", "press UIcontroler.HackDailyTask 2",
			"press KeyGifts.AddPresent1 2");
		// The player reset puts limitlv3 back to 10 and damua5 to 0, the quest reset clears Q8,
		// the daily-task helper writes 1000 to gold_daily_quest1, and AddPresent1 2 adds two.
		Assert.Equal(new[] { 10, 0, 0, 1000, present + 2 }, new[] { "limitlv3", "damua5", "Q8", "gold_daily_quest1", "Present1" }.Select(Play.Pref));
	}

	[Fact]
	public void PrototypeSpawnsEnemiesThatBulletsKillForScoreAndDrops()
	{
		// Play.Fresh(true) loads the prototype; the seed fixes its spawns.
		Play.Fresh(true);
		UnityEngine.Random.InitState(3);
		string shown = Play.Do("wait 3", "show");
		Assert.Matches("On screen: Ship, Bullet x[0-9]+, .*(Enemy|Boss)", shown);
		Play.Do("wait 15");
		Assert.True(GamePlayController.instance.playerScore >= 1000);
		// A LifeUp or BulletUp clone in the scene shows that a drop happened.
		Assert.Contains(EngineHost.AllObjects, g => g.name == "LifeUp(Clone)" || g.name == "BulletUp(Clone)");
	}

	[Fact]
	public void DailyTaskAndGiftClaimButtonsPayOnceAndStayClaimedOnReopen()
	{
		using (Play.OnSavedData(("level_name", 1), ("gold_daily_quest1", 1000), ("gold_daily_quest2", 1000)))
		{
			// Empty output means the claim worked; the button is then gone, and gold reads 2000.
			Assert.Equal("", Play.Do("click DailyGiftClaim", "wait 3").Trim());
			Assert.Contains("is not on screen", Play.Do("click DailyGiftClaim"));
			Assert.Equal(2000, Play.Pref("gold"));
			Play.Do("click DailyTaskButton", "click Task1.2", "click Task2.2", "click Task3.2.0");
			Assert.Equal(new[] { 5000, 8 }, new[] { "gold", "gem" }.Select(Play.Pref));
			string shown = Play.Do("click DailyTaskBack", "click DailyTaskButton", "wait 0.1", "click Task1.2", "click Task3.2.0", "show");
			// Counts the "is not on screen" messages: both repeated claims find their buttons
			// gone.
			Assert.Equal(2, shown.Split("is not on screen").Length - 1);
			Assert.DoesNotContain("DailyTaskDot", shown);
			Assert.Equal(5000, Play.Pref("gold"));
		}
	}

	[Fact]
	public void QuestDotFollowsTheClaimableQuestsAtBootAndOnComingHome()
	{
		Play.Fresh();
		Assert.DoesNotContain("QuestDot", Play.Do("wait 0.1", "show"));
		Play.Do("click MainQuestButton", "click MainQuestBack", "press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 2",
			"press Done_GameController.hienthiVictory", "wait 3");
		Assert.Contains("QuestDot", Play.Do("click HomeButton", "wait 0.1", "show"));
	}

	[Fact]
	public void DailyTaskPercentShowsAsTheEngineFormatsAFloat()
	{
		using var saved = Play.OnSavedData(("gold_daily_quest2", 300));
		// 300 of the 1000 a task needs shows as 30%, with no decimals.
		Assert.Contains("Task2: 30%", Play.Do("click DailyTaskButton", "show"));
	}

	[Fact]
	public void HomeChickenRunsOnePathAfterTheMenuIsLeftAndReopened()
	{
		Play.Fresh();
		Play.Do("wait 2", "click HangarButton", "wait 0.5", "click HangarBack", "wait 2", "click HangarButton", "click HangarBack", "wait 2");
		// DOTween.Rewind returns how many tweens it rewound; 1 means leaving and reopening the
		// menu left a single path tween on HomeChicken.
		Assert.Equal(1, DG.Tweening.DOTween.Rewind(GameObject.Find("HomeChicken").transform));
	}
}
