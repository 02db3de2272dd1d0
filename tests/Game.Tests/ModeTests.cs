/*
 * Plays boss challenge, endless, the test levels, level 301 and the test flight end to end, then
 * checks the rules behind them: endless wave shuffling, the parsed level lists,
 * culture-independent number parsing and a boss's medium shot timing. FightBoss steers the ship
 * under the boss with screen drags until the boss victory panel shows, and the endless test chases
 * enemies the same way. Saves come from Play.Fresh or Play.OnSavedData, and Random.InitState fixes
 * Unity's draws where a fight's course matters.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// J26 boss challenge, J27 endless, J28 test levels and level 301, J29 test flight; then the rules they rest on.
[Collection("scene")]
public class ModeTests
{
	// Keeps the ship under the boss (and revives with gold once downed) until the victory panel shows.
	static void FightBoss(Done_GameController gc)
	{
		// Starts a drag at screen point 540, 200; the later moves slide it sideways.
		Play.Do("touch 540 200");
		// 240 waits of 0.25 s cap the fight at 60 s of game time.
		for (int i = 0; i < 240 && !gc.VictoryPanel_Boss.activeSelf; i++)
		{
			GameObject boss = EngineHost.AllObjects.FirstOrDefault(g => g.activeInHierarchy && g.name.StartsWith("Boss") && g.GetComponent<Done_DestroyByContact>() != null);
			// World x maps to screen x as 540 + 192x: a boss at x = -1 puts the finger at 348.
			if (boss != null)
				Play.Do("move " + (540 + boss.transform.position.x * 192) + " 200");
			// A downed ship is revived with gold so the fight goes on.
			if (gc.PopUpSauKhiChet.activeSelf)
				Play.Do("click ReviveButton");
			Play.Do("wait 0.25");
		}
		// Release ends the drag before the result is read.
		Play.Do("release", "wait 2");
	}

	[Fact]
	public void BossOpensAtLevelFourAndFirstClearPaysOnce()
	{
		Play.Fresh();
		string locked = Play.Do("wait 0.5", "click BossButton", "press UIcontroler.Chon_Boss 0", "press UIcontroler.Press_Easy", "show");
		// On a fresh save the boss list refuses easy with the level-4 text.
		Assert.Contains("Pass campaign level 4", locked);
		// A second save at level_name 4 with 10000 gold serves the rest of the test.
		using var saved = Play.OnSavedData(("level_name", 4), ("gold", 10000));
		Random.InitState(3);
		// Medium stays closed until easy is cleared.
		Assert.Contains("You need pass easy mode", Play.Do("wait 0.5", "click BossButton", "press UIcontroler.Chon_Boss 0", "press UIcontroler.PressMedium", "show"));
		string fight = Play.Do("press UIcontroler.Press_Easy", "wait 2", "show");
		Assert.Contains("BOSS 1", fight);
		Assert.Contains("Level : 4", fight);
		// The boss falls: the first clear on easy pays 1 gem and 1000 gold, once.
		var gc = Play.Find<Done_GameController>();
		int gem = Play.Pref("gem");
		FightBoss(gc);
		Assert.Contains("GoldVictoryBoss: 1,000", Play.Do("show"));
		Assert.Equal(gem + 1, Play.Pref("gem"));
		Assert.Equal(1, Play.Pref("Start_Boss0"));
		Assert.Equal(1, Play.Pref("totalstar"));
		Assert.Equal(1, Play.Pref("Q6"));
		// Q6 counts first clears only and Q4 counts every boss win: both are 1 now, and Q4 is 2
		// after the replay.
		Assert.Equal(1, Play.Pref("Q4"));
		// Replayed and won again: 10% + 20, no gem; medium opens.
		Play.Do("click BossReplayButton", "wait 2");
		FightBoss(gc);
		// 10% of 1000 plus 20 is 120.
		Assert.Contains("GoldVictoryBoss: 120", Play.Do("show"));
		Assert.Equal(2, Play.Pref("Q4"));
		Assert.Equal(1, Play.Pref("Q6"));
		Assert.Equal(1, Play.Pref("Start_Boss0"));
		string next = Play.Do("click BossNextButton", "press UIcontroler.PressMedium", "wait 2", "show");
		Assert.Contains("BOSS 1", next);
		// level_start 2 is the medium fight.
		Assert.Equal(2, Play.Find<UIcontroler>().level_start);
	}

	[Fact]
	public void EndlessPlaysWavesAndDeathPaysGoldAndHighWave()
	{
		Play.Fresh();
		Random.InitState(5);
		string shown = Play.Do("wait 0.5", "click EndlessButton", "press Done_GameController.Khoidong", "wait 3", "show");
		Assert.Contains("Wave: 1", shown);
		Assert.Contains("Title: WAVE 1: ", shown);
		Assert.Contains("_mang: 3", shown);
		// Aim at the nearest enemy until the last life is lost, then give up the revive.
		var gc = Play.Find<Done_GameController>();
		Play.Do("touch 540 200");
		for (int i = 0; i < 720 && !gc.PopUpSauKhiChet.activeSelf; i++)
		{
			GameObject e = EngineHost.AllObjects.FirstOrDefault(g => g.activeInHierarchy && g.tag == "Enemy" && g.GetComponent<Done_DestroyByContact>() != null
				&& g.transform.position.y < 5 && Mathf.Abs(g.transform.position.x) < 3);
			if (e != null)
				Play.Do("move " + (540 + e.transform.position.x * 192) + " 200");
			Play.Do("wait 0.25");
		}
		Play.Do("release");
		// The wave on which the last life went, and the gold before giving up, for the payout
		// check.
		int wave = gc.sohieuROUND, gold = Play.Pref("gold");
		Assert.True(gc.PopUpSauKhiChet.activeSelf);
		Assert.Contains("Wave: " + wave, Play.Do("show"));
		string result = Play.Do("click GiveUpButton", "wait 2", "show");
		Assert.Contains("EndlessResultPanel", result);
		Assert.Contains("ResultWave: " + wave, result);
		// The payout is 70 × (wave − 1) × (1 + 0.1 × (wave − 1)), cast to int: dying on wave 5
		// pays 70 × 4 × 1.4 = 392 gold.
		Assert.Equal(gold + (int)(70 * (wave - 1) * (1 + 0.1f * (wave - 1))), Play.Pref("gold"));
		// highscore200 keeps the best wave.
		Assert.Equal(wave, Play.Pref("highscore200"));
		// Replay deals the waves again and starts over with three lives.
		shown = Play.Do("click EndlessReplayButton", "wait 3", "show");
		Assert.Contains("Wave: 1", shown);
		Assert.Contains("_mang: 3", shown);
		Assert.DoesNotContain("EndlessResultPanel", shown);
	}

	[Fact]
	public void EndlessBestWaveOpensMilestoneBoxesOnce()
	{
		Play.Fresh();
		Play.Do("wait 0.5", "click EndlessButton", "press Done_GameController.Khoidong", "wait 1");
		var gc = Play.Find<Done_GameController>();
		// Setting the wave to 21 before the death makes it the best; milestone boxes 0 and 1
		// become claimable, and box 2 does not.
		gc.sohieuROUND = 21;
		Play.Do("press Done_GameController._PlayerDied", "wait 2");
		Assert.Equal(21, Play.Pref("highscore200"));
		Assert.True(gc.newListGroup[0].BTN.activeSelf);
		Assert.True(gc.newListGroup[1].BTN.activeSelf);
		Assert.False(gc.newListGroup[2].BTN.activeSelf);
		int boxes = Play.Pref("CountNormalBox");
		Play.Do("click EndlessHomeButton", "wait 0.5", "click WaveBox1Button");
		// Claiming box 1 adds one saved normal box, sets EarnLuckyBoxEndLess1 and swaps its button
		// for the V mark, leaving box 0 claimable.
		Assert.Equal(boxes + 1, Play.Pref("CountNormalBox"));
		Assert.Equal(1, Play.Pref("EarnLuckyBoxEndLess1"));
		Assert.False(gc.newListGroup[1].BTN.activeSelf);
		Assert.True(gc.newListGroup[1].V.activeSelf);
		Assert.True(gc.newListGroup[0].BTN.activeSelf);
		// A lower wave later changes neither the best nor the boxes.
		Play.Do("click EndlessButton", "press Done_GameController.Khoidong", "wait 1");
		// Wave 4 is below the best of 21, so nothing changes.
		gc.sohieuROUND = 4;
		Play.Do("press Done_GameController._PlayerDied", "wait 2");
		Assert.Equal(21, Play.Pref("highscore200"));
		Assert.False(gc.newListGroup[1].BTN.activeSelf);
	}

	[Fact]
	public void EndlessShuffleKeepsFiveWavesPerDifficulty()
	{
		Play.Fresh();
		Play.Do("wait 0.5");
		var xml = Play.Find<ImportXMLParent>();
		for (int run = 0; run < 3; run++)
		{
			// Three shuffles, each checked, so a lucky order cannot pass.
			xml.XepRanDom();
			var waves = xml.ENDLESSGHEP.basic.Select(b => (b.ID, b.Difficulty))
				.Concat(xml.ENDLESSGHEP.meteorite.Select(m => (m.ID, m.Difficulty)))
				.Concat(xml.ENDLESSGHEP.Boss.Select(b => (b.ID, b.Difficulty))).ToList();
			// Difficulty 0 (the test-only levels) lands below wave 0, never dealt.
			Assert.All(waves.Where(w => w.Difficulty == 0), w => Assert.True(w.ID < 0));
			waves = waves.Where(w => w.Difficulty > 0).ToList();
			// The 50 dealt waves take IDs 0 to 49, once each.
			Assert.Equal(Enumerable.Range(0, 50), waves.Select(w => w.ID).OrderBy(i => i));
			// Five per difficulty: ID 37 gives 37 / 5 + 1 = 8, so IDs 35 to 39 are difficulty 8
			// and 45 to 49 are difficulty 10.
			Assert.All(waves, w => Assert.Equal(w.ID / 5 + 1, w.Difficulty));
		}
	}

	[Fact]
	public void TestLevelsPlayAfterEndlessAndLevel301Starts()
	{
		Play.Fresh();
		string shown = Play.Do("wait 0.5", "click EndlessButton", "press Done_GameController.luachontenman 101", "press Done_GameController.Khoidong", "wait 3", "show");
		// Test level 101 shows as level 1 with five waves; 200 shows as level 100 with one.
		Assert.Contains("LEVEL 1 - WAVE  1/5", shown);
		shown = Play.Do("press Done_GameController.HomeBtn", "press Done_GameController.luachontenman 200", "press Done_GameController.Khoidong", "wait 3", "show");
		Assert.Contains("LEVEL 100 - WAVE  1/1", shown);
		Play.Fresh();
		shown = Play.Do("wait 0.5", "press Done_GameController.luachontenman 301", "press Done_GameController.Khoidong", "wait 3", "show");
		Assert.DoesNotContain("error", shown);
		// On a fresh save, level 301 starts with no error text and three waves.
		Assert.Contains("LEVEL 301 - WAVE  1/3", shown);
	}

	[Fact]
	public void TestFlightHasLivesPaysNothingAndGoesHome()
	{
		Play.Fresh();
		Random.InitState(7);
		Play.Do("wait 0.5", "click HangarButton");
		int gold = Play.Pref("gold"), gem = Play.Pref("gem");
		string shown = Play.Do("press ControlSkin.TestFighter 1", "wait 2", "show");
		Assert.Contains("TEST FIGHTER", shown);
		// The test flight has 9999 lives; after 60 s it is back in the hangar with gold and gems
		// unchanged and ISTEST cleared.
		Assert.Contains("_mang: 9999", shown);
		shown = Play.Do("wait 60", "show");
		Assert.DoesNotContain("InGame", shown);
		Assert.Contains("HangarPanel", shown);
		Assert.Equal(gold, Play.Pref("gold"));
		Assert.Equal(gem, Play.Pref("gem"));
		Assert.False(ControlSkin.controlSkin.ISTEST);
	}

	[Fact]
	public void TestLevel200WinShowsTheVictory()
	{
		Play.Fresh();
		Play.Do("wait 0.5", "click EndlessButton", "press Done_GameController.luachontenman 200", "press Done_GameController.Khoidong", "wait 3");
		// Two HackDestroy presses lead to the victory panel within 8 s.
		string shown = Play.Do("press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy", "wait 8", "show");
		Assert.DoesNotContain("error", shown);
		Assert.Contains("Panels: MenuChuan, InGame, VictoryPanel", shown);
	}

	[Fact]
	public void BossNextLeavesTheRunForTheBossList()
	{
		using var saved = Play.OnSavedData(("level_name", 4), ("gold", 10000));
		Play.Do("click BossButton", "press UIcontroler.Chon_Boss 0", "press UIcontroler.Press_Easy", "wait 2");
		FightBoss(Play.Find<Done_GameController>());
		string shown = Play.Do("click BossNextButton", "show");
		// Next leaves the run: only the menu frame and the boss list stay open.
		Assert.Contains("Panels: MenuChuan, BossMenu", shown);
		Assert.DoesNotContain("InGame", shown);
	}

	[Fact]
	public void EndlessShuffleLeavesTheTestLevelsWavesInPlace()
	{
		Play.Fresh();
		Play.Do("wait 0.5", "click EndlessButton");
		var xml = Play.Find<ImportXMLParent>();
		xml.XepRanDom();
		// Each list of a parsed level keeps its entries numbered 0, 1, 2... in order, so test level 101 plays them in turn.
		Assert.All(xml.infomationlevel, l =>
		{
			// For each level, every list's IDs equal 0 up to its count minus one, in order.
			Assert.Equal(Enumerable.Range(0, l.basic.Count), l.basic.Select(b => b.ID));
			Assert.Equal(Enumerable.Range(0, l.meteorite.Count), l.meteorite.Select(m => m.ID));
			Assert.Equal(Enumerable.Range(0, l.Boss.Count), l.Boss.Select(b => b.ID));
		});
	}

	[Fact]
	public void LevelFilesReadAlikeOnADeviceWithCommaDecimals()
	{
		var device = CultureInfo.CurrentCulture;
		// The culture is switched before Play.Fresh so the level files are parsed with German
		// comma decimals; finally restores it whatever happens.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			Play.Fresh();
			Play.Do("wait 0.5");
			// Checks the load left the culture as set, so the parse really ran under de-DE.
			Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
		}
		finally { CultureInfo.CurrentCulture = device; }
		// Endless and test levels (ImportXMLParent), the test flight (ImportXMLTest): "0.8" and "-1.2" in the files.
		Basic first = Play.Find<ImportXMLParent>().infomationlevel[0].basic[0];
		// These values were parsed under de-DE, even though they are read after the restore.
		Assert.Equal(0.8f, first.scale);
		Assert.Equal(-1.2f, first.veloboom.speed);
		Assert.Equal(0.8f, Play.Find<ImportXMLTest>().infomationlevel[0].basic[0].scale);
	}

	[Fact]
	public void BossElevenShortensItsShotGapsOnceOnEachMediumFight()
	{
		// Start_Boss10 at 1 marks boss 11's easy as cleared, which opens medium.
		using var saved = Play.OnSavedData(("level_name", 44), ("gold", 10000), ("Start_Boss10", 1));
		Play.Do("click BossButton");
		// On medium the boss's 1.5 s gap between volleys becomes 1.2 s, again on a fight after going home.
		for (int fight = 0; fight < 2; fight++)
		{
			Play.Do("press UIcontroler.Chon_Boss 10", "press UIcontroler.PressMedium", "wait 4");
			BossLv44 boss = Object.FindObjectsOfType<BossLv44>().Single(b => b.gameObject.activeInHierarchy);
			// The gap reads 1.2 s to three decimals on both fights, so the second fight does not
			// shorten it again.
			Assert.Equal(1.2f, boss.transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[0]._AfterDelay, 3);
			// Going home through pause ends the fight before the next one.
			Play.Do("click PauseButton", "click PauseHomeButton", "wait 1");
		}
	}
}
