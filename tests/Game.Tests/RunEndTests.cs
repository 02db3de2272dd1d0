using System.Linq;
using UnityEngine;
using Xunit;

// J15..J25: drops and pickups, meteors, bosses, losing a life, game over, victory, specials, item shop, pause, HUD, effects.
[Collection("scene")]
public class RunEndTests
{
	static Done_GameController Gc { get { return Done_GameController.Current; } }

	static GameObject Prefab(string name)
	{
		return EngineHost.AllObjects.First(g => g.name == name && g.transform.root.name == "Prefabs");
	}

	// Drops a clone of a prefab (an enemy's egg, a pickup, a coin) onto the ship.
	static GameObject OnShip(string prefab)
	{
		GameObject g = Object.Instantiate(Prefab(prefab), Gc.player.transform.position, Quaternion.identity);
		g.transform.SetParent(GameObject.FindGameObjectWithTag("chuadandich").transform);
		return g;
	}

	// The finger drags the ship along the bottom, left to right and back, one stop a second.
	static void Sweep(int seconds)
	{
		Play.Do("touch 540 100");
		for (int i = 0; i < seconds; i++)
			Play.Do("move " + new[] { 250, 540, 830, 540 }[i % 4] + " 100", "wait 1");
		Play.Do("release");
	}

	static int Seconds(string shown)
	{
		return int.Parse(shown.Split('\n').First(l => l.StartsWith("time_text:")).Substring(10).Trim());
	}

	static void Start(int level)
	{
		Play.Do("press Done_GameController.luachontenman " + level, "press Done_GameController.Khoidong");
	}

	[Fact]
	public void LevelOneSweptToItsEndPaysRewardRaisesLevelAndHighscore()
	{
		Play.Fresh();
		Random.InitState(1);
		Play.Do("press FirstPlay.AutoSelect", "wait 3");
		Sweep(100);
		string shown = Play.Do("show");
		Assert.Contains("VictoryPanel", shown);
		int bonus = Gc.BonusCoin;
		Assert.Equal(1000 + 1050 + bonus, Play.Pref("gold"));
		Assert.Contains("tienthudc1: " + (1050 + bonus).ToString("#,##0"), shown);
		Assert.Equal(1, Play.Pref("level_name"));
		Assert.True(Play.Pref("highscore0") > Gc.score);
		Assert.Equal(Play.Pref("highscore0"), Play.Pref("totalscore"));
		Assert.Equal(1, Play.Pref("Q1"));
		Assert.Equal(1, Play.Pref("Q2"));
		shown = Play.Do("click NextLevelButton", "wait 1", "show");
		Assert.Contains("LEVEL  2", shown);
		shown = Play.Do("press Done_GameController.Khoidong", "wait 2", "click PauseButton", "click PauseHomeButton", "wait 1", "show");
		Assert.Contains("MainMenu", shown);
		Assert.DoesNotContain("InGame", shown);
	}

	[Fact]
	public void LastLifeLostOffersGoldReviveThenGemsThenDefeat()
	{
		Play.Fresh();
		Random.InitState(2);
		PlayerPrefs.SetInt("gold", 3000);
		Start(1);
		Play.Do("wait 8");
		Assert.Equal(1, Gc.mang);
		OnShip("Egg");
		string shown = Play.Do("wait 0.5", "show");
		Assert.Equal(0, Gc.mang);
		Assert.Contains("RevivePopup", shown);
		Assert.Contains("GoldHoiSinh: 2,500", shown);
		Play.Do("click ReviveButton", "wait 2.5");
		Assert.Equal(500, Play.Pref("gold"));
		Assert.Equal(1, Gc.mang);
		Assert.True(Gc.player.activeSelf);
		// Back for 5 s with the shield: an egg now does nothing; the level timer runs on.
		OnShip("Egg");
		string before = Play.Do("wait 0.5", "show");
		Assert.Equal(1, Gc.mang);
		Play.Do("wait 5");
		// A revive half a second after the loss leaves one clock: it counts the 5 s once.
		Assert.InRange(Seconds(Play.Do("show")) - Seconds(before), 4, 6);
		OnShip("Egg");
		shown = Play.Do("wait 0.5", "show");
		Assert.Contains("GoldHoiSinh: 5", shown);
		Play.Do("click ReviveButton", "wait 8");
		Assert.Equal(0, Play.Pref("gem"));
		OnShip("Egg");
		shown = Play.Do("wait 0.5", "click GiveUpButton", "wait 2", "show");
		Assert.Contains("GameOverPanel", shown);
		Assert.Equal(1, Play.Pref("countDie"));
		Assert.Equal(Gc.score, Play.Pref("highscore0"));
		Assert.Contains("total_defeat: " + Gc.score.ToString("#,##0"), shown);
		shown = Play.Do("click DefeatReplayButton", "wait 3", "show");
		Assert.DoesNotContain("GameOverPanel", shown);
		Assert.Contains("_mang: 1", shown);
		Assert.Contains("_scoreText: 0", shown);
	}

	[Fact]
	public void VideoReviveGivesALifeForFree()
	{
		Play.Fresh();
		Start(1);
		Play.Do("wait 8");
		OnShip("Egg");
		Play.Do("wait 0.5", "click VideoReviveButton", "wait 2.5");
		Assert.Equal(1, Gc.mang);
		Assert.True(Gc.player.activeSelf);
		Assert.Equal(1000, Play.Pref("gold"));
		Assert.DoesNotContain("RevivePopup", Play.Do("show"));
	}

	[Fact]
	public void ShopItemsBoughtBeforeAndDuringRunGivePowerShieldAndBomb()
	{
		Play.Fresh();
		Random.InitState(3);
		PlayerPrefs.SetInt("gold", 10000);
		// Before the run: a bullet level, a life, the shield, the bomb (one of each came with the install).
		Play.Do("press Done_GameController.luachontenman 1");
		foreach (int item in new[] { 0, 2, 3, 4 })
			Play.Do("press Done_GameController.Kiemtraquadangco2 " + item);
		Play.Do("press Done_GameController.Khoidong", "press Done_GameController.QuayLaiManChoi true", "wait 3");
		Assert.Equal(2, Gc.dan);
		Assert.Equal(2, Gc.mang);
		Assert.Equal(0, Play.Pref("Present0"));
		// During the run: a second bullet level costs 2 items; with none left the buy panel asks 2 x 1500 gold.
		Play.Do("wait 5.5", "click ShopInGameButton");
		Assert.Equal(0f, Time.timeScale);
		string shown = Play.Do("press Done_GameController.Kiemtraquadangco2 0", "show");
		Assert.Contains("giaItem2: 3,000", shown);
		Play.Do("press Done_GameController.YesOrNo2", "click ShopInGameBack", "wait 0.5");
		Assert.Equal(7000, Play.Pref("gold"));
		Assert.Equal(3, Gc.dan);
		Assert.Equal(1f, Time.timeScale);
		// Power for 7 s.
		Play.Do("press Done_GameController.Turn_On_StatePow", "wait 1");
		Assert.True(Gc.power);
		Play.Do("wait 6.5");
		Assert.False(Gc.power);
		// The shield for 20 s: an egg does nothing.
		Play.Do("click NewShield", "wait 0.5");
		OnShip("Egg");
		Play.Do("wait 0.5");
		Assert.Equal(2, Gc.mang);
		// The bomb flies up the screen and clears what it meets.
		int kills = Play.Pref("Q0");
		Play.Do("click BombButton", "wait 3");
		Assert.True(Play.Pref("Q0") >= kills + 15);
	}

	[Fact]
	public void PauseStopsTheClockUntilResume()
	{
		Play.Fresh();
		Start(1);
		Play.Do("wait 10.5", "click PauseButton");
		float t = Time.time;
		string shown = Play.Do("wait 3", "show");
		Assert.Contains("PausePanel", shown);
		Assert.Equal(t, Time.time);
		Assert.Contains("time_text: 11", shown);
		shown = Play.Do("click ResumeButton", "wait 2", "show");
		Assert.Contains("time_text: 13", shown);
		// The app sent to the background pauses the run too.
		Play.Do("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("PausePanel", Play.Do("resume", "show"));
	}

	[Fact]
	public void MeteorWaveFallsAndBossWaveFiresAndLosesHealth()
	{
		Play.Fresh();
		Random.InitState(4);
		Start(3);
		Gc.mang = 1000;
		Play.Do("wait 3", "press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy", "wait 5");
		Assert.Contains(EngineHost.AllObjects, g => g.name == "Rock(Clone)" && g.activeInHierarchy);
		Play.Do("wait 25");
		Assert.Equal(3, Gc.soJalnolioWave);
		// On level 3's third wave a fighter not owned yet (type 3) drops 10 s in to be tried, with a damage bonus.
		Play.Do("wait 22");
		Assert.Equal(1.6f, GivePresentToIntroduce.Current.DameGivePresentToIntroduce[3]);
		Assert.Equal(3, Gc.loaibaybay);
		Play.Do("click PauseButton", "click PauseHomeButton");
		Start(4);
		Gc.mang = 1000;
		Play.Do("wait 3", "press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy", "wait 3", "press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy", "wait 3");
		Done_DestroyByContact boss = EngineHost.AllObjects.Select(g => g.GetComponent<Done_DestroyByContact>()).First(d => d != null && d.gameObject.activeInHierarchy && d.GetComponent<Infomation_of_boss>() != null);
		float full = boss.m;
		Sweep(15);
		Assert.True(boss.m < full);
		Assert.True(boss.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().fillAmount < 1f);
		Assert.True(GameObject.FindGameObjectWithTag("chuadandich").transform.childCount > 0);
		// Its death ends the boss level: its coins rain, the victory panel, one boss kill counted.
		for (int i = 0; i < 20 && !Gc.player.activeSelf; i++)
			Play.Do("wait 0.5");
		Assert.True(Gc.player.activeSelf);
		boss.Vacham(1e7f);
		Assert.Contains("VictoryPanel", Play.Do("wait 8", "show"));
		Assert.Equal(1, Play.Pref("Q5"));
		Assert.True(Gc.BonusCoin > 0);
	}

	[Fact]
	public void PickupsSwitchPlaneRaiseBulletsAddLifeAndCoins()
	{
		Play.Fresh();
		Start(1);
		Play.Do("wait 3");
		OnShip("Pickup_type3");
		Play.Do("wait 0.2");
		Assert.Equal(3, Gc.loaibaybay);
		int dan = Gc.dan;
		OnShip("Pickup_congdan");
		Play.Do("wait 0.2");
		Assert.Equal(dan + 1, Gc.dan);
		OnShip("Pickup_congmang");
		Play.Do("wait 0.2");
		Assert.Equal(2, Gc.mang);
		// A coin of kind k is worth k + 1 to the level's bonus.
		OnShip("Coin").GetComponent<AddForce>().SetAnh(2);
		string shown = Play.Do("wait 0.2", "show");
		Assert.Equal(3, Gc.BonusCoin);
		Assert.Contains("CoinBonusText: Bonus : 3", shown);
		// A boss's gem shows 3 s later and flies into the ship.
		Play.Do("press Done_GameController.ShowGemEgect", "wait 3.1");
		Assert.True(Gc.GemEfect.activeSelf);
		Play.Do("wait 2");
		Assert.False(Gc.GemEfect.activeSelf);
	}

	// The enemy's drop table: cumulative odds over types 0..8; a kill drops the band the draw fell in, never the plane in use.
	[Fact]
	public void KilledEnemyDropsFromItsOddsTableAndCoinsStopAtTheCap()
	{
		Play.Fresh();
		Random.InitState(5);
		Start(1);
		Play.Do("wait 6");
		Transform shots = GameObject.FindGameObjectWithTag("chuadandich").transform;
		Done_DestroyByContact[] enemies = Gc.groupenemy.SelectMany(g => g.GetComponentsInChildren<Done_DestroyByContact>()).ToArray();
		float[] onlyType4 = { 0, 0, 0, 0, 0, 100, 100, 100, 100, 100, 100 };
		enemies[0].Translate_Present(onlyType4, 100f);
		enemies[0].Vacham(100000f);
		Assert.Contains(shots.Cast<Transform>(), t => t.tag == "type4" && t.gameObject.activeSelf);
		// Coins: on the newest level 1 the cap is 10% of 1000; at the cap a kill drops none.
		Gc.BonusCoin = 100;
		int coins = shots.Cast<Transform>().Count(t => t.tag == "DuiGa" && t.gameObject.activeSelf);
		for (int i = 1; i < 9; i++)
		{
			enemies[i].Translate_Present(onlyType4, 0f);
			enemies[i].Vacham(100000f);
		}
		Assert.Equal(coins, shots.Cast<Transform>().Count(t => t.tag == "DuiGa" && t.gameObject.activeSelf));
		Gc.BonusCoin = 99;
		for (int i = 9; i < 20; i++)
			enemies[i].Vacham(100000f);
		Assert.True(shots.Cast<Transform>().Count(t => t.tag == "DuiGa" && t.gameObject.activeSelf) > coins);
	}

	// Reward of a replay: 105 + 15 n + 20 (n = level - 1); the 30-day pack x1.2.
	[Theory]
	[InlineData(3, 5, false, 155)]
	[InlineData(3, 5, true, 186)]
	public void VictoryRewardOnAReplayFollowsItsFormula(int level, int levelName, bool pack, int reward)
	{
		Play.Fresh();
		PlayerPrefs.SetInt("level_name", levelName);
		if (pack) PlayerPrefs.SetInt("DaMuaGoi30ngay", 1);
		int gold = Play.Pref("gold");
		Start(level);
		Play.Do("wait 3", "press Done_GameController.hienthiVictory", "wait 5");
		Assert.Equal(gold + reward + Gc.BonusCoin, Play.Pref("gold"));
		Assert.Equal(levelName, Play.Pref("level_name"));
	}

	[Fact]
	public void BackgroundScrollsAndLoops()
	{
		Play.Fresh();
		Transform bg = Play.Find<Done_BGScroller>().transform, clouds = Play.Find<Done_BackGround_Moveleft>().transform, planet = Play.Find<Rotate>().transform;
		float y = bg.localPosition.y, x = clouds.localPosition.x;
		Play.Do("wait 1");
		Assert.Equal(y - 50f, bg.localPosition.y, 1);
		Assert.Equal(x - 20f, clouds.localPosition.x, 1);
		Assert.Equal(10f, planet.eulerAngles.z, 0);
		// Past -1500 the background jumps up two screens; the clouds wrap past -1000.
		Play.Do("wait 60");
		Assert.InRange(bg.localPosition.y, -1500f, 2000f);
		Assert.InRange(clouds.localPosition.x, -1000f, 1400f);
	}
}
