// The stand-in for the Unity player's scene: the game's one scene. The world (camera, bounds, the tagged holders, the player's
// ship), the controllers with their references wired, and the UI tree of menus, HUD and panels the scripts walk.
using System;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public static partial class Scene
{
	/// <summary>
	/// Root of the UI tree; Commands' IsPanel only counts objects whose root is named Canvas.
	/// </summary>
	static GameObject canvas;

	static void MainScene()
	{
		// Portrait 1080x1920; Show's on-screen check reads this aspect together with the camera
		// size set below.
		Screen.SetSize(1080, 1920);
		// Controllers come first (the others' Awake reads Done_GameController.Current), watchtoEarnCoins before them all
		// (its Start writes the first-play gifts the others' Start shows).
		watchtoEarnCoins earn = Obj("WatchToEarnCoins").AddComponent<watchtoEarnCoins>();
		// The controllers are created before the world and the UI, so the wiring further down has
		// every reference it assigns.
		GameObject gcObj = Obj("GameController", null, true, "GameController");
		Done_GameController gc = gcObj.AddComponent<Done_GameController>();
		UIcontroler ui = Obj("UIController").AddComponent<UIcontroler>();
		ControlSkin skin = Obj("ControlSkin").AddComponent<ControlSkin>();
		GivePresentToIntroduce give = Obj("GivePresent").AddComponent<GivePresentToIntroduce>();
		give.transform.position = new Vector3(0f, 5.5f, 0f);
		CC_Interface cc = Obj("CC_Interface").AddComponent<CC_Interface>();
		// CC_Ad sits on the same object as CC_Interface; the video buttons below reach it with
		// cc.GetComponent<CC_Ad>().
		Add<CC_Ad>(cc.gameObject);
		ImportXML xml = Obj("ImportXML").AddComponent<ImportXML>();
		ImportXMLParent xmlParent = Obj("ImportXMLParent").AddComponent<ImportXMLParent>();
		ImportXMLTest xmlTest = Obj("ImportXMLTest").AddComponent<ImportXMLTest>();
		FB_Controller fb = Obj("FB_Controller").AddComponent<FB_Controller>();
		LocalPush push = Obj("LocalPush").AddComponent<LocalPush>();

		// The world.
		GameObject cam = Obj("Main Camera", null, true, "MainCamera", typeof(Camera));
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.GetComponent<Camera>().orthographicSize = 5f;
		// At y = 10 and y = -10, twice the view's half-height, and 100 units wide, so nothing that
		// leaves at the sides slips past them.
		Bound("BoundTop", 0f, 10f, 100f, 2f);
		Bound("BoundBottom", 0f, -10f, 100f, 2f);
		// The enemy groups wait off to the side, where no shot goes, until a formation flies them in.
		GameObject groups = Obj("Groups", null, true, "group1");
		// At x = 20 the groups lie far past the view's half-width of 2.8125.
		groups.transform.position = new Vector3(20f, 0f, 0f);
		GameObject[] group = new GameObject[5];
		for (int i = 0; i < 5; i++)
			group[i] = Obj("group" + (i + 1), groups, true, i == 0 ? null : "group" + (i + 1));
		GameObject enemyShots = Obj("EnemyShots", null, true, "chuadandich");
		GameObject playerShots = Obj("PlayerShots", null, true, "chuadanplayer");
		Obj("Effects", null, true, "EffectWareHouse");
		GameObject levelMap = Obj("LevelMap");
		GameObject bossLevels = Obj("BossLevels");
		GameObject store1 = Obj("Store1"), store2 = Obj("Store2"), store3 = Obj("Store3");
		// The bullet pool lives under Store3, which is also handed to the controller as luutru3.
		Obj("UbhObjectPool", store3).AddComponent<UbhObjectPool>();
		GameObject bg = Obj("Background", null, true, null, typeof(SpriteRenderer));
		bg.AddComponent<Done_BGScroller>().speedy = 5f;
		Obj("Clouds", bg, true, null, typeof(SpriteRenderer)).AddComponent<Done_BackGround_Moveleft>().speedy = 2f;
		Obj("Planet", bg, true, null, typeof(SpriteRenderer)).AddComponent<Rotate>().speed = 10f;
		Prefabs();

		// The UI: the menus, the HUD in a run and the panels over them.
		canvas = Obj("Canvas");
		// worldPositionStays is false, so the sound holder keeps its local placement under the
		// canvas.
		sounds.transform.SetParent(canvas.transform, false);
		GameObject music = Obj("Music", canvas);
		Obj("MenuMusic", music, true, null, typeof(AudioSource));
		Obj("GameMusic", music, true, null, typeof(AudioSource));
		GameObject menuChuan = Panel("MenuChuan", canvas, true);
		GameObject mainMenu = Panel("MainMenu", menuChuan, true);
		GameObject campaign = Panel("CampaignMap", menuChuan);
		GameObject bossMenu = Panel("BossMenu", menuChuan);
		GameObject hangar = Panel("HangarPanel", menuChuan);
		GameObject inGame = Panel("InGame", canvas);
		GameObject pausePanel = Panel("PausePanel", canvas);
		GameObject gameOver = Panel("GameOverPanel", canvas);
		GameObject victory = Panel("VictoryPanel", canvas);
		GameObject gameOverBoss = Panel("GameOverBossPanel", canvas);
		GameObject victoryBoss = Panel("VictoryBossPanel", canvas);
		GameObject result = Panel("EndlessResultPanel", canvas);
		GameObject revive = Panel("RevivePopup", canvas);
		GameObject buyPanel = Panel("BuyItemPanel", canvas);
		GameObject miniShop = Panel("MiniShopPanel", canvas);
		GameObject shopInGame = Panel("ShopInGamePanel", canvas);
		GameObject coinShop = Panel("CoinShopPanel", canvas);
		GameObject dailyGift = Panel("DailyGiftPanel", canvas);
		GameObject dailyTask = Panel("DailyTaskPanel", canvas);
		GameObject questPanel = Panel("MainQuestPanel", canvas);
		GameObject wheel = Panel("LuckyWheelPanel", canvas);
		GameObject boxPanel = Panel("LuckyBoxPanel", canvas);
		GameObject skinsPanel = Panel("SkinsPanel", canvas);
		GameObject leaderboard = Panel("LeaderboardPanel", canvas);
		GameObject hackPanel = Panel("HackPanel", canvas);
		GameObject saleFighter = Panel("SaleFighterPanel", canvas);
		GameObject pack30 = Panel("Pack30DaysPanel", canvas);
		GameObject ratePanel = Panel("RatePanel", canvas, true);
		ratePanel.AddComponent<ANI_SCALE>();
		GameObject reward = Panel("RewardPanel", canvas);
		GameObject offers = Panel("Offers", canvas, true);

		// The player's ship: seven looks, the seven weapons, the laser, the shield that follows it.
		GameObject player = Body(Obj("Player", null, true, "Player"), 0.3f);
		// y = -4 puts the ship near the bottom of the -5..5 view.
		player.transform.position = new Vector3(0f, -4f, 0f);
		PlayerControll pc = player.AddComponent<PlayerControll>();
		Done_DestroyByContact1 life = player.AddComponent<Done_DestroyByContact1>();
		GameObject[] looks = Kids(player, 7, "Ship", null, typeof(SpriteRenderer));
		// The live ship's weapons fire into PlayerShots, the holder tagged chuadanplayer.
		Guns guns = MakeGuns(Obj("Guns", player), playerShots.transform);
		// The shield is not a child of the ship; battu gets the player and the controller as
		// references instead.
		GameObject shield = Body(Obj("Shield", null, false, "battu", typeof(Image), typeof(Animator)), 1f);
		At(shield, "0");
		battu bt = shield.AddComponent<battu>();
		bt.gameController = gc;
		bt.player = player;
		Blank(bt);

		// Done_GameController.
		gc.parent_of_level_map = levelMap;
		gc.player = player;
		gc.game = life;
		// Maps the seven weapons g0..g6, in the order MakeGuns adds them, onto the controller's
		// own field names.
		gc.game1_1 = guns.g0; gc.game2 = guns.g1; gc.game3 = guns.g2; gc.game3_1 = guns.g3; gc.game5 = guns.g4; gc.game6 = guns.g5; gc.game7 = guns.g6;
		gc.UIcontrol = ui;
		gc.thongtinwave = xml;
		gc.thongtinwave2 = xmlParent;
		gc.Xml_TestFighter = xmlTest;
		gc.watchToEarnCoin = earn;
		gc.atomBoom = atomBoom;
		gc.play = looks;
		gc.groupenemy = group;
		gc.Campaign = campaign;
		gc.menu_home = mainMenu;
		gc.pausepanel = pausePanel;
		gc.GameOverPanel = gameOver;
		gc.VictoryPanel = victory;
		gc.GamOverPanel_Boss = gameOverBoss;
		gc.VictoryPanel_Boss = victoryBoss;
		gc.Result = result;
		gc.PopUpSauKhiChet = revive;
		gc.BuyPanel = buyPanel;
		gc.miniShop = miniShop;
		gc.shopInGame = shopInGame;
		gc.coinShop = coinShop;
		gc.RatePanel = ratePanel;
		gc.panelHack = hackPanel;
		gc.luutru1 = store1;
		gc.luutru2 = store2;
		gc.luutru3 = store3;
		// One entry for each of the 60 campaign levels, each set to 4.
		gc.listSecondsCount = new int[60];
		for (int i = 0; i < 60; i++)
			gc.listSecondsCount[i] = 4;
		// One layout for each formation index 0..39, the same count as the Groups table; each puts
		// a single idle chicken at (0, 0).
		gc.xepmau = new Done_GameController.XEP[40];
		for (int i = 0; i < 40; i++)
			gc.xepmau[i] = new Done_GameController.XEP { CachXepEnemy = new[] { new Point_Instantiate { animationName = "idle", mySkinName = "default", type_enemy = chickenData, x = new[] { 0 }, y = new[] { 0 } } } };
		gc.nguyhiemObj = new GameObject[5];
		// Eleven item slots in each shop, matching the eleven ItemKind children made under
		// loaiItem and loaiItem2 below.
		gc.checkItems = new GameObject[11];
		gc.ItemBTN = new GameObject[11];
		gc.checkItems2 = new GameObject[11];
		gc.ItemBTN2 = new GameObject[11];
		gc.GroupText = new GameObject[11];
		gc.nenMoItem = new GameObject[11];
		gc.soluongqua2 = new Text[5];
		// The sixteen slots are filled by the boss-level loop further down.
		gc.listboss = new GameObject[16];
		gc.X2Position = new Transform[3];
		gc.X2ByVideoPosition = new Transform[3];
		gc.X2Forever = new Transform[3];
		Under(inGame, gc, "_scoreText _mang _dan level1 dan_boss Level_boss time_text time_text_boss CoinBonusText HackDeBug soluongqua nguyhiemObj showPow Powbtn Powshow Tenluabtn Khien phatno");
		Under(gameOver, gc, "_endScoreText high_score_loss time_total_lost total_defeat coin_lost DF_Score_Title DF_High_Score_Title DF_Coin_title GoldToContinue four_btn_on_Defeat");
		Under(victory, gc, "scoreVictory high_score time_total bonus_victory total_victory tienthudc1");
		Under(gameOverBoss, gc, "time_total_boss GoldToContinueBoss four_btn_on_Defeat_Boss");
		Under(victoryBoss, gc, "time_total_boss_vic GoldVictoryBoss three_Btn_on_victory_boss");
		Under(result, gc, "ResultWave ResultHighWave ResultCoin");
		Under(revive, gc, "GoldHoiSinh anhgemHoiSinh QuangCaoHoiSinh");
		Under(campaign, gc, "level sowave rewards maybay nentrong");
		Under(mainMenu, gc, "gold gem HighWave");
		Under(buyPanel, gc, "soLuongSapMua giaItem2");
		Under(miniShop, gc, "giaItemText soluongqua2 checkItems2 ItemBTN2 GroupText nenMoItem");
		Under(shopInGame, gc, "checkItems ItemBTN");
		gc.firstBonus = Panel("FirstBonus", victoryBoss);
		Label("FirstBonusGems", gc.firstBonus);
		gc.tenluashow = Btn("MissileButton", inGame).gameObject;
		gc.khienshow = Btn("ShieldButton", inGame).gameObject;
		// The last argument false is also passed for the wave boxes, the X2 buttons and the sale
		// button below.
		gc.newKhien = Btn("NewShield", inGame, life.Settime, false).gameObject;
		gc.newKhien2 = Panel("NewShield2", inGame);
		gc.newTenlua = Panel("NewMissile", inGame);
		gc.newTenlua2 = Panel("NewMissile2", inGame);
		// The bought bomb's button fires it once and hides; pause, and the in-game shop with its way back.
		Btn("BombButton", gc.newTenlua, () => { gc.DestroyByNewAtomBoom(); gc.newTenlua.SetActive(false); gc.newTenlua2.SetActive(false); });
		Btn("PauseButton", inGame, gc.Pause);
		Btn("ResumeButton", pausePanel, gc.Resume);
		Btn("PauseHomeButton", pausePanel, gc.HomeBtn);
		Btn("ShopInGameButton", inGame, gc.OpenShopInGame);
		// The in-game shop's way back calls QuayLaiManChoi(false), hides the shop, then resumes
		// play.
		Btn("ShopInGameBack", shopInGame, () => { gc.QuayLaiManChoi(false); shopInGame.SetActive(false); gc.Resume(); });
		// The gem a boss gives flies to the ship.
		gc.GemEfect = Body(Obj("GemEffect", null, false, null, typeof(SpriteRenderer)), 0.3f);
		gc.GemEfect.AddComponent<MoveGem>().speed = 5f;
		// The revive offer (gold, then gems; a video; or give up) and the result panels' buttons.
		Btn("ReviveButton", revive, gc.Add_turn_by_2k_gold);
		Btn("GiveUpButton", revive, gc.TuChoiHoiSinh);
		// The video's reward is the revive's two lives; WatchAdsToAddturn then clears the screens.
		Btn("VideoReviveButton", gc.QuangCaoHoiSinh, cc.GetComponent<CC_Ad>().XemVideoHoiSinh);
		Btn("NextLevelButton", victory, gc.Next_Level);
		Btn("ReplayButton", victory, gc.Before_Replay_this_level);
		Btn("HomeButton", victory, gc.HomeBtn);
		Btn("DefeatReplayButton", gameOver, gc.Before_Replay_this_level);
		Btn("DefeatHomeButton", gameOver, gc.HomeBtn);
		// The boss fight's results (next goes back to the boss list) and the endless result: replay or home.
		gc.boss_image = bossMenu;
		// After the boss win is counted, the in-game screen is switched back to the menus.
		Btn("BossNextButton", victoryBoss, () => { gc.NextLevel_BOSS(); ui.tatinGame_BatMenuChuan(); });
		Btn("BossReplayButton", victoryBoss, () => { victoryBoss.SetActive(false); gc.Replay_this_level_boss(); });
		Btn("BossHomeButton", victoryBoss, gc.HomeBtn);
		Btn("BossDefeatReplayButton", gameOverBoss, gc.Before_Replay_this_level);
		Btn("BossDefeatHomeButton", gameOverBoss, gc.HomeBtn);
		Btn("EndlessReplayButton", result, gc.Before_Replay_this_level);
		Btn("EndlessHomeButton", result, gc.HomeBtn);
		gc.loaiItem = Panel("ItemKindsMini", miniShop, true);
		Kids(gc.loaiItem, 11, "ItemKind");
		gc.loaiItem2 = Panel("ItemKinds", buyPanel, true);
		Kids(gc.loaiItem2, 11, "ItemKind");
		gc.HieuungTien = Panel("RewardEffect", reward);
		Kids(gc.HieuungTien, 3, "RewardPart");
		gc.CumAnhJalnolioUng2 = Panel("RewardRows", reward, true);
		Kids(gc.CumAnhJalnolioUng2, 2, "RewardRow");
		// The paths handed to At are child-index paths. Each of the six slots gets an Image at
		// child 1 and a Text at 2/0, then starts hidden.
		gc.anhTrucJalnolioUng = Kids(gc.CumAnhJalnolioUng2, 6, "RewardSlot", "2/0");
		foreach (GameObject slot in gc.anhTrucJalnolioUng)
		{
			Add<Image>(At(slot, "1"));
			Add<Text>(At(slot, "2/0"));
			slot.SetActive(false);
		}
		gc.hieuung = Obj("RewardFly", reward).AddComponent<JalnolioUngNhanQua>();
		gc.hieuung.diemdau = Obj("RewardStart", reward);
		Blank(gc.hieuung, reward);
		// Level 1's node, the only one that starts open; the other nodes go into ui.cacmanchoi.
		gc.man1 = Level(campaign, 1);
		// The offers are checked each time the main menu shows; each offer's button opens its panel: buy, or close and go on.
		CheckOffer offer = Obj("CheckOffer", mainMenu).AddComponent<CheckOffer>();
		offer.MainMenu = mainMenu;
		offer.MenuLevel = mainMenu;
		offer.offer = Kids(Obj("OfferButtons", mainMenu), 3, "OfferButton");
		offer.panelOffer = new[] { Panel("StartOfferPanel", offers), Panel("GreatOfferPanel", offers), Panel("SuperOfferPanel", offers) };
		// Offer k buys product 5 + k: Start is 5, Great 6, Super 7. The Buy and Close button names
		// come from the panel name, so "StartOfferPanel" gives "StartOfferBuy" and
		// "StartOfferClose".
		for (int k = 0; k < 3; k++)
		{
			// Declared inside the loop, so each lambda captures its own panel and product id.
			GameObject o = offer.offer[k], p = offer.panelOffer[k];
			int id = 5 + k;
			o.SetActive(false);
			Add<Button>(o).onClick.AddListener(() => p.SetActive(true));
			Btn(p.name.Replace("Panel", "Buy"), p, () => cc.PurchaseItem(id));
			Btn(p.name.Replace("Panel", "Close"), p, () => gc.DontBuyOffer(p));
		}
		offer.Dungtheongay = pack30;
		gc.checkOffer = offer;
		// The hidden developer panel: four taps on one hidden spot arm a second, three taps there open the panel.
		Btn("HackTap1", mainMenu, gc.HackLV1);
		gc.hack2 = Btn("HackTap2", mainMenu, gc.HackLv2);
		// The second hidden spot starts disabled.
		gc.hack2.enabled = false;
		gc.hack = Obj("HackToggle", hackPanel).AddComponent<Toggle>();
		gc.Report = Obj("ReportToggle", hackPanel).AddComponent<Toggle>();
		Btn("HackOkButton", hackPanel, gc.Hack_Ok);
		gc.btnhack = Btn("SkipWaveButton", inGame, gc.HackDestroy).gameObject;
		// The log viewer draws over the whole screen.
		gc.Reportter = Obj("Reporter", canvas, false, null, typeof(Reporter), typeof(ReporterGUI), typeof(Text));
		gc.goldhack = Obj("GoldHack", hackPanel).AddComponent<InputField>();
		gc.levelhack = Obj("LevelHack", hackPanel).AddComponent<InputField>();
		gc.gemHack = Obj("GemHack", hackPanel).AddComponent<InputField>();
		Obj("KeyGifts", hackPanel, false, null, typeof(KeyGifts));
		dailyGift.AddComponent<Reset_daily>();
		GameObject tutorial = Panel("TutorialUpgradePanel", canvas);
		gc.tutorialUpgradePanel = tutorial;
		gc.tutorialUpgradeScript = tutorial.AddComponent<TutorialUpgrade>();
		Blank(gc.tutorialUpgradeScript, tutorial);
		// n copies i, so each box completes its own index 0..4. newListGroup is written by index,
		// so it must already hold five slots.
		for (int i = 0; i < 5; i++)
		{
			int n = i;
			var box = new Done_GameController.EachRewardsHighestWaveEndLess { BTN = Btn("WaveBox" + i + "Button", mainMenu, () => gc.Complete(n), false).gameObject };
			Fill(box, mainMenu);
			gc.newListGroup[i] = box;
		}
		// A boss fight of the boss mode: its title, the spawner of the boss, the boss's entry.
		for (int i = 0; i < 16; i++)
		{
			GameObject b = Obj("BossLevel" + i, bossLevels, false, null, typeof(EnemyLevel2));
			GameObject t = UnityEngine.Object.Instantiate(title, b.transform);
			t.name = "Title";
			t.GetComponent<Text>().text = "BOSS " + (i + 1);
			EnemyLevel1_2 s = UnityEngine.Object.Instantiate(taoga, b.transform).GetComponent<EnemyLevel1_2>();
			s.enemy = bosses[i];
			s.k = new[] { 1 };
			s.scale = 1f;
			s.score = 1000 + 100 * i;
			// Formation 39 is the boss entry, the last of the 40 formation indices.
			BOSS entry = UnityEngine.Object.Instantiate(formations[39], b.transform).GetComponent<BOSS>();
			entry.timerun1 = 3f;
			entry.scalebiendo = 1f;
			gc.listboss[i] = b;
		}
		// Runs after all of the controller's fields above are set.
		Blank(gc, inGame);

		// The player's controls.
		pc.buton = new[] { Obj("PauseButtonSpot", inGame), Obj("ShopButtonSpot", inGame), Obj("MissileButtonSpot", inGame), Obj("ShieldButtonSpot", inGame) };
		pc.buton[0].transform.position = new Vector3(2.3f, 4.5f, 0f);
		pc.buton[1].transform.position = new Vector3(-2.3f, 4.5f, 0f);
		pc.buton[2].transform.position = new Vector3(2.3f, -4.5f, 0f);
		pc.buton[3].transform.position = new Vector3(-2.3f, -4.5f, 0f);
		pc.battu = shield;
		pc.PausePanel = pausePanel;
		pc.ShopInGame = shopInGame;
		pc.tenlua1 = gc.newTenlua;
		pc.tenlua2 = gc.newTenlua2;
		pc.battu1 = gc.newKhien;
		pc.battu2 = gc.newKhien2;
		pc.btnPause = pc.buton[0].transform;
		life.gameController = gc;
		life.battu = shield;
		life.newKhien = gc.newKhien;
		life.newKhien2 = gc.newKhien2;
		Blank(life);

		// UIcontroler.
		ui.Controller = gc;
		ui.cc_inter = cc;
		ui.player = pc;
		ui.MenuLevel = mainMenu;
		ui.MenuChuan = menuChuan;
		ui.InGame = inGame;
		ui.music = music;
		ui.sound = sounds;
		ui.campaign = bossMenu;
		ui.Big_Shop = hangar;
		ui.DailyGift = dailyGift;
		ui.DailyTask = dailyTask;
		ui.Coin_Shop = coinShop;
		// 300 slots: 0..59 hold nodes 2..61, 299 holds node 301, and the rest stay null. Each node
		// sits 340 units above the one before it, so node 61 is at y = 20400.
		ui.cacmanchoi = new GameObject[300];
		for (int i = 0; i < 60; i++)
			ui.cacmanchoi[i] = Level(campaign, i + 2);
		ui.cacmanchoi[299] = Level(campaign, 301);
		ui.line = new GameObject[60];
		for (int i = 0; i < 60; i++)
			ui.line[i] = Obj("Path" + (i + 1), campaign, true, null, typeof(Image), typeof(duongnoi));
		ui.lineDacbiet = new GameObject[15];
		for (int i = 0; i < 15; i++)
			ui.lineDacbiet[i] = Obj("BossPath" + (i + 1), campaign, true, null, typeof(Image), typeof(duongnoi));
		GameObject route = Obj("Route", campaign, true, null, typeof(LineRenderer));
		ui.Binhthuong = route.AddComponent<TransformLineRendrer>();
		// The drawn route runs through the first three nodes: level 1 and nodes 2 and 3.
		ui.Binhthuong.diem = new[] { gc.man1.transform, ui.cacmanchoi[0].transform, ui.cacmanchoi[1].transform };
		ui.Scroll = Obj("Scroll", campaign);
		ui.star_of_boss = new UIcontroler.Boss[16];
		// Test levels 101..200 win as levels 1..100 and reach index 24: 16..24 are blank placeholders.
		ui.bossInCampaign = new GameObject[25];
		ui.typeboss_2_type = new GameObject[16];
		for (int i = 0; i < 25; i++)
		{
			GameObject b = Obj("BossOnMap" + i, campaign, true, null, typeof(Image));
			At(b, "0/1/4", typeof(SkeletonGraphic));
			At(b, "0/1/5");
			// The boss's picture (child 0) shows once revealed.
			Add<Text>(At(b, "0/0")).text = "Boss " + (i + 1);
			At(b, "0").SetActive(false);
			ui.bossInCampaign[i] = b;
			// Only the first 16 map bosses get a card on the boss menu.
			if (i >= 16) continue;
			ui.typeboss_2_type[i] = Obj("BossCard" + i, bossMenu);
			At(ui.typeboss_2_type[i], "2");
			At(ui.typeboss_2_type[i], "1").SetActive(false);
		}
		// Fighter stats come from Fighters(), whose max_LimitLv of 13 and max_power of 20 match
		// the 13 limit slots and 20 power slots made below.
		ui.strength_player = Fighters();
		ui.typeplayer_2_type = Kids(hangar, 7, "FighterCard");
		for (int i = 0; i < 7; i++)
			Label("FighterName", ui.typeplayer_2_type[i], "Fighter " + (i + 1));
		ui.Lock_Upgade_And_Level = Panel("LockPanel", hangar);
		ui.lock_text = Label("LockText", ui.Lock_Upgade_And_Level);
		ui.buymore = Panel("BuyMoreGoldPanel", canvas);
		gc.buymore2 = Panel("BuyMoreGemsPanel", canvas);
		gc.buymore3 = Panel("BuyMoreGoldForWheelPanel", canvas);
		ui.giamaybay = Kids(hangar, 7, "FighterPrice");
		ui.topPlayer = Obj("TopFighters", hangar);
		ui.midPlayer = Obj("MidFighters", hangar);
		ui.botPlayer = Obj("BotFighters", hangar);
		Kids(ui.topPlayer, 7, "Fighter");
		Kids(ui.midPlayer, 7, "Fighter");
		Kids(ui.botPlayer, 7, "Fighter");
		ui.limitlv_image = Obj("LimitSlots", hangar);
		Kids(ui.limitlv_image, 13, "LimitSlot", "0");
		ui.power_image = Obj("PowerSlots", hangar);
		Kids(ui.power_image, 20, "PowerSlot", "0");
		Under(hangar, ui, "streng buy_plane JalnolioUng");
		Under(ui.streng, ui, "limitLv power price_limitLv price_power maxbtn_lv maxbtn_pow upgrade_lv upgrade_pow ImageLimitLv ImagePower");
		// The upgrade buttons, hidden at the max (where MAX shows instead).
		Add<Button>(ui.upgrade_lv).onClick.AddListener(ui.Upgrade_limitlv);
		Add<Button>(ui.upgrade_pow).onClick.AddListener(ui.Upgrade_power);
		Under(ui.buy_plane, ui, "priceGoldPlane priceUSDPlane BieuTuongMua");
		Btn("BuyGoldButton", ui.buy_plane, ui.BuyByGold);
		Btn("BuyUSDButton", ui.buy_plane, ui.BuyByUSD);
		ui.TutorialStep = new GameObject[2];
		ui.AllDay = Obj("Days", dailyGift);
		// 28 days, one for each entry of the Daily string.
		for (int i = 0; i < 28; i++)
		{
			GameObject d = Obj("Day" + (i + 1), ui.AllDay);
			Add<Text>(At(d, "0/0"));
			Add<Text>(At(d, "1/1/0"));
			Add<Image>(At(d, "2/0/1"));
			Add<Text>(At(d, "2/1/0"));
			Add<Image>(At(d, "2/2/1"));
			Add<Text>(At(d, "2/3/0"));
			At(d, "1").SetActive(false);
			At(d, "3").SetActive(false);
		}
		SetImageToDailyGIFT calendar = dailyGift.AddComponent<SetImageToDailyGIFT>();
		calendar.AllDay = ui.AllDay;
		string[] days = Daily.Split('|');
		for (int i = 0; i < 28; i++)
		{
			// Each day holds four words: kind, amount, kind, amount. Day 1, "gold 1000 present5
			// 3", gives loaianh1 "gold", soluong1 "1000", loaianh2 "present5" and soluong2 "3";
			// the amounts stay strings.
			string[] p = days[i].Split(' ');
			calendar.moingay[i] = new ThongSoMoiNgay { loaianh1 = p[0], soluong1 = p[1], loaianh2 = p[2], soluong2 = p[3] };
		}
		Blank(calendar, dailyGift);
		Btn("DailyGiftClaim", dailyGift, ui.Disable_Daily);
		// Tasks 1 and 2 come from Task with seven children. Task 3 is built by hand, with its
		// claim button at 2/0.
		ui.BT1 = Task(dailyTask, "Task1", 7, ui.ComQ1);
		ui.BT2 = Task(dailyTask, "Task2", 7, ui.ComQ2);
		ui.BT3 = Obj("Task3", dailyTask);
		for (int i = 0; i < 3; i++)
			At(ui.BT3, i + "/0").SetActive(false);
		At(ui.BT3, "2/0", typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(ui.ComQ3);
		At(ui.BT3, "5").SetActive(false);
		ui.threeGroupCoinShop = Kids(coinShop, 4, "CoinShopGroup");
		ui.groupBtnCoinShop = Obj("CoinShopTabs", coinShop);
		Kids(ui.groupBtnCoinShop, 4, "CoinShopTab", "0");
		ui.fireanim = hangar.AddComponent<FireAnim>();
		// The hangar's preview ship gets its own seven weapons, which also fire into PlayerShots.
		Guns preview = MakeGuns(Obj("PreviewShip", hangar), playerShots.transform);
		ui.fireanim.type0 = preview.g0; ui.fireanim.type1 = preview.g1; ui.fireanim.type2 = preview.g2; ui.fireanim.type3 = preview.g3;
		ui.fireanim.type4 = preview.g4; ui.fireanim.type5 = preview.g5; ui.fireanim.type6 = preview.g6;
		ui.fireanim.UI = ui;
		Under(bossMenu, ui, "coin1 coin2 coin3 start1 start2 start3 FirstBonus text_of_boss nextBTN previousBTN boss_ima");
		Under(mainMenu, ui, "Sl1 Sl2 Free1 Free2");
		// The settings: the music and sound icons (tapping one switches), the control icons, quit.
		GameObject settings = Panel("SettingsPanel", canvas);
		Opener("SettingsButton", mainMenu, settings, null);
		Opener("SettingsBack", settings, null, settings);
		ui.onmusic = Setting("MusicOn", settings, "Music: on", () => ui.nhac(true));
		ui.offmusic = Setting("MusicOff", settings, "Music: off", () => ui.nhac(false));
		ui.onsound = Setting("SoundOn", settings, "Sound: on", () => ui.am(true));
		ui.offsound = Setting("SoundOff", settings, "Sound: off", () => ui.am(false));
		ui.touch = Setting("TouchIcon", settings, "Control: touch", () => ui.SetMove(true));
		ui.drag = Setting("DragIcon", settings, "Control: drag", () => ui.SetMove(false));
		Btn("QuitButton", settings, ui.QuitGame);
		Blank(ui, mainMenu);

		// The campaign map opens its nodes when shown.
		OpenCampaing open = campaign.AddComponent<OpenCampaing>();
		open.UI = ui;
		open.controler = gc;
		GameObject hand = Label("BossHand", campaign, "Tap the boss").gameObject;
		hand.SetActive(false);
		campaign.AddComponent<TutorialBoss>().Hand = hand;
		BaoJalnolio bao = mainMenu.AddComponent<BaoJalnolio>();
		Blank(bao, mainMenu);

		// watchtoEarnCoins: the free and video rewards, the wheel, the fighter sale, the 30-day pack.
		earn.Minutes_FreeUser_RewardLuckyWheel = earn.Minutes_FreeUser_RewardShop_Coins = earn.Minutes_FreeUser_RewardFreeShop_Coins = 30;
		earn.Minutes_FreeUser_RewardShop_Gems = earn.Minutes_FreeUser_RewardFreeShop_Gems = 30;
		earn.FirstPlay_GiftGold_Number = 1000;
		earn.TurnOnSaleFighter = 1;
		earn.SaleX2coin_Forever = 1;
		earn.Menu = mainMenu;
		earn.SaleFighterPanel = saleFighter;
		earn.NhanTienTheoNgay = pack30;
		I2.MiniGames.MiniGame_Controller spin = wheel.AddComponent<I2.MiniGames.MiniGame_Controller>();
		spin.onResult.AddListener(gc.LuckyWheelResult);
		earn.miniGame = spin;
		earn.iconSale = Kids(mainMenu, 6, "SaleIcon");
		earn.ImageFighterSale = Kids(saleFighter, 6, "SaleFighter");
		earn.TextTimeLeftSaleX2Coin = new Text[2];
		earn.PanelMua = Panel("PanelMua", pack30);
		earn.PanelNhan = Panel("PanelNhan", pack30);
		Btn("BuyPackButton", earn.PanelMua, () => cc.PurchaseItem(4));
		earn.sohieuNgay = Label("PackDay", earn.PanelNhan);
		earn.nhanHang = Btn("ClaimButton", earn.PanelNhan, earn.NhanQua);
		Add<Text>(At(earn.nhanHang.gameObject, "0"));
		// The fighter sale: its button on the menu with the time left, each fighter's buy and try, the panel's close.
		earn.BTN_Sale_Fighter = Btn("SaleFighterButton", mainMenu, () => saleFighter.SetActive(true), false).gameObject;
		earn.TimeLeftSale = Label("SaleTimeLeft", earn.BTN_Sale_Fighter);
		for (int i = 0; i < 6; i++)
		{
			// Slots 0..3 sell fighters 3..6 and try them without a skin; slots 4 and 5 try
			// fighters 3 and 4 with a skin. Each purchase id is idMayBayDau plus the fighter
			// number.
			int f = i < 4 ? i + 3 : i - 1;
			if (i < 4)
			{
				Btn("SaleBuy" + i, earn.ImageFighterSale[i], () => cc.PurchaseItem(CC_Interface.idMayBayDau + f));
				Btn("SaleTry" + i, earn.ImageFighterSale[i], () => skin.TestFighterSaleNoSkin(f));
			}
			else
				Btn("SaleTry" + i, earn.ImageFighterSale[i], () => skin.TestFighterHasSkin(f));
		}
		Btn("SaleCloseButton", saleFighter, earn.CloseSale);
		earn.removedAds1 = Btn("RemoveAdsButton", coinShop, () => cc.PurchaseItem(2)).gameObject;
		earn.removeAds2 = Btn("RemoveAds7DaysButton", coinShop, () => cc.PurchaseItem(3)).gameObject;
		earn.Removeadd = Label("RemoveAdsTimeLeft", earn.removeAds2);
		Under(wheel, earn, "LucKyWheelFreeTextTime LuckyWheelVideoTextTime LuckyWheelFreeBtn LuckyWheelVideoBtn CoinToUseLuckyWheel1");
		earn.LuckyWheelFreeBtn.onClick.AddListener(earn.FreeLucKyWheel);
		earn.LuckyWheelVideoBtn.onClick.AddListener(cc.GetComponent<CC_Ad>().XemVideoVongQuay);
		Btn("LuckyWheelGoldBtn", wheel, earn.UseLuckyWheel);
		Btn("SpinButton", wheel, spin.StartRound);
		Under(saleFighter, earn, "TimeLeftSale2");
		Blank(earn, coinShop);
		// The coin shop's rewarded buttons: a video, then the reward shown and the cooldown.
		Button[] rewarded = { earn.FreeBtnShop, earn.FreeBtnFree, earn.GemFree, earn.GemCoin };
		// The four buttons are not assigned earlier in this method; the loop comes after
		// Blank(earn, coinShop). Reward index n (0..3) is passed to the video.
		for (int i = 0; i < 4; i++)
		{
			int n = i;
			rewarded[i].onClick.AddListener(() => cc.GetComponent<CC_Ad>().XemVideoNhanThuong(n));
		}

		// ControlSkin: a carousel of five cards for each fighter's two skins.
		skin.UI = ui;
		skin.skin = skinsPanel;
		Kids(skinsPanel, 7, "FighterSkins");
		skin.Scale = 1.2f;
		skin.healthBossTest = 20000;
		skin.ShopBTN = Obj("ShopButton", mainMenu);
		for (int i = 0; i < 7; i++)
		{
			// Each fighter's skin page is the i-th child that Kids made.
			GameObject page = skinsPanel.transform.GetChild(i).gameObject;
			Skin s = new Skin { group = Obj("Cards", page) };
			for (int c = 0; c < 5; c++)
			{
				GameObject card = Obj("Card" + c, s.group);
				card.AddComponent<RectTransform>();
				// Five cards 293 units apart, centred on card 2: x = -586, -293, 0, 293 and 586.
				card.transform.localPosition = new Vector3(293f * (c - 2), 0f, 0f);
				Add<Image>(At(card, "0"));
				At(card, "0/0");
			}
			page.SetActive(false);
			s.MacSkinObject = Obj("UseSkinRow", page);
			s.hienThiUseSkin = Btn("UseSkin", s.MacSkinObject).gameObject;
			Add<Text>(At(s.hienThiUseSkin, "0"));
			// The standard skin is keyed by "damua" plus the fighter number. The gold skin is
			// keyed by "type" plus the number and needs SkinPieces[i] pieces of "ManhType" plus
			// the number, six for fighter 0.
			s.tungSkin.Add(new TungSkin { nameSkin = "Fighter " + (i + 1), mota = "The standard look.", skinPlayerPreft = "damua" + i, tenManhSkin = "" });
			s.tungSkin.Add(new TungSkin { nameSkin = "Fighter " + (i + 1) + " Gold", mota = "Stronger bullets.", skinPlayerPreft = "type" + i, tenManhSkin = "ManhType" + i, somanhcanthiet = SkinPieces[i] });
			Fill(s, page);
			skin.myskin[i] = s;
		}
		skin.thongBaoChuaDuManh = Panel("NotEnoughPiecesPopup", skinsPanel);
		Blank(skin, skinsPanel);

		// The rest of the controllers.
		give.control = gc;
		// Fighters 3..6 are offered at levels 3, 6, 9 and 12, each at wave 3, unless the matching
		// damua key shows the fighter is owned.
		give.Fighter = new[] { pickups[3], pickups[4], pickups[5], pickups[6] };
		give.Lv = new[] { 3, 6, 9, 12 };
		give.wave = new[] { 3, 3, 3, 3 };
		give.HasFighter = new[] { "damua3", "damua4", "damua5", "damua6" };
		give.DameGivePresentToIntroduce = new float[] { 1, 1, 1, 1, 1, 1, 1 };
		cc.X2Btn = Obj("X2Button", victory);
		cc.SaleX2 = Obj("SaleX2Button", victory, false);
		// The double-coin buttons of the result screens: a rewarded video, or buy it for ever (at the sale price while on sale).
		gc.X2ByVideoBtn = Btn("X2VideoButton", inGame, cc.GetComponent<CC_Ad>().XemVideoX2, false).gameObject;
		gc.X2foreverNoSaleBtn = Btn("X2ForeverButton", inGame, () => cc.PurchaseItem(0), false).gameObject;
		gc.X2ForeverSaleBtn = Btn("X2ForeverSaleButton", inGame, () => cc.PurchaseItem(1), false).gameObject;
		Label("X2VideoLabel", gc.X2ByVideoBtn, "x2 coins: watch a video");
		Label("X2ForeverLabel", gc.X2foreverNoSaleBtn, "x2 coins for ever");
		Label("X2ForeverSaleLabel", gc.X2ForeverSaleBtn, "x2 coins for ever: sale");
		// The rate panel: rate now (the store page), or later.
		Btn("RateButton", ratePanel, () => { gc.DaRate(); fb.Rate(); ratePanel.SetActive(false); });
		Btn("RateLaterButton", ratePanel, () => ratePanel.SetActive(false));
		// Level 301 (shown as level 0) is entry 300 of the table, laid out as level 1; entries 60..299 are left empty.
		xml.tongsolv = 301;
		xml.infomationlevel = Campaign();
		// Campaign() gives 60 levels; the resize leaves 61 more slots, filled below.
		Array.Resize(ref xml.infomationlevel, 301);
		for (int i = 60; i < 301; i++)
			xml.infomationlevel[i] = i == 300 ? Campaign()[0] : new ImportXML.InfoLevel { basic = new ImportXML.InfoLevel.Basic[0], meteorite = new ImportXML.InfoLevel.Meteorite[0], Boss = new ImportXML.InfoLevel.BOSS[0] };
		xml.countWaveEachLV = new int[301];
		xml.soluongbasic = new int[301];
		xml.soluongmeterite = new int[301];
		xml.soluongBoss = new int[301];
		// LevelParts picks field names by reader type, so the same call serves all three readers.
		foreach (Component reader in new Component[] { xml, xmlParent, xmlTest })
			LevelParts(reader);
		xmlParent.ENDLESS = new InfoLevel[11];
		xmlParent.countWaveEachLV = new int[100];    // test levels 101..200
		xmlTest.InfoOfEndless = xmlParent;
		Blank(xml);
		Blank(xmlParent);
		Blank(xmlTest);
		fb.loginPanel = Panel("LoginPanel", mainMenu, true);
		push.AndroidLocalPushObj = Obj("AndroidLocalPush", push.gameObject, false, null, typeof(AndNotify.NotificationSetup));
		Blank(push);

		// The leaderboard's panel fills its rows from the server when shown.
		Leaderboard board = leaderboard.AddComponent<Leaderboard>();
		board.FBobj = fb;
		board.leaderboardGrid = Obj("Grid", leaderboard, true, null, typeof(RectTransform));
		board.LB_Prefab = Prefab("LeaderboardRow", null, typeof(LeaderboardEntry));
		Blank(board.LB_Prefab.GetComponent<LeaderboardEntry>(), board.LB_Prefab);
		board.Logined = Panel("Logined", leaderboard);
		board.notLogin = Panel("NotLogin", leaderboard);
		Blank(board, leaderboard);

		// The main quests, each with its claim button; the red dots over the quest and daily task buttons.
		Controler_MainQuest quests = mainMenu.AddComponent<Controler_MainQuest>();
		quests.All = Obj("Quests", questPanel);
		var claim = new GameObject[9];
		// Nine quests. Quest q takes words 2q and 2q+1 of Quests, so quest 1 reads "Reach level "
		// with an empty tail.
		for (int q = 0; q < 9; q++)
		{
			GameObject g = Obj("Quest" + q, quests.All);
			At(g, "0").SetActive(false);
			GameObject get = At(g, "1/0", typeof(Image), typeof(Button));
			At(get, "0");
			Add<Text>(At(g, "1/2"));
			Add<Text>(At(g, "2"));
			Add<Image>(At(g, "3/0"));
			Add<Text>(At(g, "4"));
			Controller_Each_Quest eq = g.AddComponent<Controller_Each_Quest>();
			eq.num_quest = q;
			eq.nameOfQuest = new[] { Quests[2 * q], Quests[2 * q + 1] };
			// Tier goals: 100 to 10000 kills for quest 0, 20 to 2000 waves for quest 3, 1 to 20
			// for the rest. Quests 6..8 pay 5 to 50 gems; the others pay 200 to 3000 gold.
			eq.mau = q == 0 ? new[] { 100, 500, 2000, 10000 } : q == 3 ? new[] { 20, 100, 500, 2000 } : new[] { 1, 5, 10, 20 };
			eq.tien = q >= 6 ? new[] { 5, 10, 20, 50 } : new[] { 200, 500, 1000, 3000 };
			eq.IsGem = q >= 6;
			Blank(eq, g);
			claim[q] = get;
		}
		CheckChamDo dots = Obj("RedDots", mainMenu).AddComponent<CheckChamDo>();
		dots.CumNut1 = claim;
		dots.CumNut2 = new[] { ui.BT1.transform.GetChild(2).gameObject, ui.BT2.transform.GetChild(2).gameObject, ui.BT3.transform.GetChild(2).GetChild(0).gameObject };
		dots.chamdo1 = Label("QuestDot", mainMenu, "!").gameObject;
		dots.chamdo2 = Label("DailyTaskDot", mainMenu, "!").gameObject;
		Blank(dots, mainMenu);

		// The lucky boxes on the main menu (their counts refresh when it shows): a normal one for 10 gems, an epic one for
		// 30; the box opens on its own panel.
		BoxLucKy show = Obj("BoxShow", boxPanel, false, null, typeof(SkeletonGraphic)).AddComponent<BoxLucKy>();
		show.GetComponent<SkeletonGraphic>().skeletonDataAsset = Skeleton("Box", "open:1:open@0.8", "idle:1");
		show.idle = new[] { "idle", "idle", "open", "idle", "idle", "idle", "open", "idle" };
		show.event1 = "open";
		show.mySkinName = new[] { "normal", "epic", "normal", "normal", "normal" };
		show.time = 0.5f;
		show.cumAnh = Obj("BoxRewards", boxPanel, false);
		for (int i = 0; i < 3; i++)
			show.text[i] = Label("BoxReward" + i, show.cumAnh);
		Blank(show, boxPanel);
		for (int b = 0; b < 2; b++)
		{
			// Box 0 is the normal box at 10 gems, box 1 the epic box at 30; Box() triples the epic
			// box's amounts, so its first gold reward is 1500.
			OpenLuckyBox box = Obj(b == 0 ? "NormalBox" : "EpicBox", mainMenu).AddComponent<OpenLuckyBox>();
			Box(box, b, b == 0 ? 10 : 30);
			box.box = show;
			box.Show = show.gameObject;
			box.UI = ui;
			box.buymore2 = gc.buymore2;
			box.anhKhungGoc = new Sprite[3];
			Blank(box, mainMenu);
			// Alltext is cleared after Blank has run on the box.
			box.Alltext = null;
			string kind = b == 0 ? "Normal" : "Epic";
			Btn(kind + "BoxByGems", boxPanel, box.OpenLuckyNormalBox);
			Btn(kind + "BoxFree", boxPanel, box.KiemTraSLBox);
		}
		Btn("BoxTap", show.gameObject, show.Mohop);

		// The main menu's own scripts.
		MainMenu menu = mainMenu.AddComponent<MainMenu>();
		menu.toancanh = Obj("Scenery", mainMenu, true, null, typeof(Animator));
		Blank(menu, mainMenu);
		ControlerLogo logo = Obj("Logo", mainMenu, true, null, typeof(SkeletonGraphic)).AddComponent<ControlerLogo>();
		logo.GetComponent<SkeletonGraphic>().skeletonDataAsset = Skeleton("Logo", "intro:2:whoosh@0.5:boom@1.5", "idle:2");
		logo.idle = new[] { "idle", "intro" };
		logo.event1 = new string[15];
		logo.event1[0] = "whoosh";
		logo.event1[1] = "boom";
		Blank(logo, mainMenu);
		Obj("HomeChicken", mainMenu).AddComponent<Controler_Chicken_home>().y = 0.5f;
		Obj("TopBar", mainMenu).AddComponent<IphoneX>();
		IPhoneX2 sides = Obj("SideBars", mainMenu).AddComponent<IPhoneX2>();
		Blank(sides, mainMenu);
		TransfomerMainMenu move = Obj("ButtonRow", mainMenu).AddComponent<TransfomerMainMenu>();
		move.btn = Kids(move.gameObject, 4, "RowButton");
		chosen pick = Obj("ChosenFighter", hangar).AddComponent<chosen>();
		pick.another_player = Obj("OtherFighter", hangar, false);
		MovePaticalOnPath sparks = Obj("Sparks", mainMenu).AddComponent<MovePaticalOnPath>();
		sparks.parent = Obj("SparkTrails", mainMenu);
		sparks.time = 4f;
		Kids(sparks.parent, 6, "Spark", null, typeof(TrailRenderer));
		SetPositon wheelOfShips = Obj("ShipWheel", hangar).AddComponent<SetPositon>();
		Kids(wheelOfShips.gameObject, 7, "Ship", "0");
		wheelOfShips.scale1 = 1f;
		wheelOfShips.scale2 = 0.7f;
		wheelOfShips.scale3 = 0.5f;
		wheelOfShips.ui = ui;
		wheelOfShips.coinShop = coinShop;
		coinShop.AddComponent<Setlaicoin>();
		Blank(wheelOfShips, hangar);
		Button play = Btn("PlayButton", menuChuan);
		FirstPlay first = play.gameObject.AddComponent<FirstPlay>();
		play.onClick.AddListener(first.AutoSelect);
		first.control = gc;
		first.CAMPAIGN = campaign;
		first.menuLevel = mainMenu;
		Blank(first, mainMenu);
		skin.firstPlay = first;
		// The menu's buttons that open a screen over the main menu, and each screen's way back.
		Opener("DailyTaskButton", mainMenu, dailyTask, null).onClick.AddListener(ui.Quest);
		Opener("DailyTaskBack", dailyTask, null, dailyTask);
		foreach (GameObject screen in new[] { campaign, bossMenu, hangar, wheel, boxPanel, coinShop, questPanel, leaderboard, pack30 })
		{
			// Button names come from the screen name with Panel, Menu and Map removed: CampaignMap
			// gives "CampaignButton" and "CampaignBack", HangarPanel gives "HangarButton".
			string name = screen.name.Replace("Panel", "").Replace("Menu", "").Replace("Map", "");
			// Each screen's button opens it and hides the main menu; its Back does the reverse.
			Opener(name + "Button", mainMenu, screen, mainMenu);
			Opener(name + "Back", screen, mainMenu, screen);
		}
		// The endless button deals the endless waves (as the game does before each replay) and picks the mode.
		Button endless = Btn("EndlessButton", mainMenu);
		// Listeners run in the order added: the endless waves are dealt, level 201 is chosen, then
		// the endless first-play check runs.
		endless.onClick.AddListener(xmlParent.XepRanDom);
		endless.onClick.AddListener(() => gc.luachontenman(201));
		FirstPlayEndLess firstEndless = endless.gameObject.AddComponent<FirstPlayEndLess>();
		endless.onClick.AddListener(firstEndless.AutoSelectEndless);
		Blank(firstEndless, mainMenu);
		Obj("VideoButton", coinShop, true, null, typeof(Image), typeof(Button), typeof(CheckShowBtnVideoAds));
	}

	// A settings icon: a button with its caption.
	static GameObject Setting(string name, GameObject panel, string caption, UnityEngine.Events.UnityAction onClick)
	{
		// The caption is a Text on the button's child 0.
		Button b = Btn(name, panel, onClick);
		Add<Text>(At(b.gameObject, "0")).text = caption;
		return b.gameObject;
	}

	// A button that opens one screen and closes another (the game's own AddOpenOrCloseToButton).
	static Button Opener(string name, GameObject parent, GameObject open, GameObject close)
	{
		AddOpenOrCloseToButton b = Btn(name, parent).gameObject.AddComponent<AddOpenOrCloseToButton>();
		// A null screen becomes an empty array, so the button then only opens or only closes.
		b.open = open == null ? new GameObject[0] : new[] { open };
		b.close = close == null ? new GameObject[0] : new[] { close };
		Blank(b);
		return b.GetComponent<Button>();
	}

	// Above and below the screen, past where formations and dives go: what touches it is recycled.
	static void Bound(string name, float x, float y, float w, float h)
	{
		// Tagged "Destroy", with a box collider of the given size at (x, y).
		GameObject g = Obj(name, null, true, "Destroy");
		g.transform.position = new Vector3(x, y, 0f);
		g.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
	}

	// Node n of the campaign map: a button, its open look (child 0: its number, its glow) and its locked look (child 1).
	// Only the first node starts open.
	static GameObject Level(GameObject map, int n)
	{
		GameObject g = Obj("Level" + n, map, true, null, typeof(Image), typeof(Button), typeof(controler_spin_levelmap));
		// Each node sits 340 units above the one before: node 1 at y = 0, node 2 at 340.
		g.transform.localPosition = new Vector3(0f, 340f * (n - 1), 0f);
		Add<Text>(At(g, "0/0")).text = n.ToString();
		Text glow = Add<Text>(At(g, "0/1"));
		glow.text = "next";
		glow.gameObject.SetActive(false);
		At(g, "1");
		// Later nodes start with their open look hidden and their button disabled.
		if (n > 1)
		{
			At(g, "0").SetActive(false);
			g.GetComponent<Button>().enabled = false;
		}
		return g;
	}

	// A daily task row: progress bar (0/0), claim button (2), percent (3), claimed marks (4, 6).
	static GameObject Task(GameObject panel, string name, int kids, UnityEngine.Events.UnityAction claim)
	{
		GameObject g = Obj(name, panel);
		Add<Image>(At(g, "0/0"));
		Add<Text>(At(g, "3"));
		// Makes sure child kids - 1 exists; with seven children that is child 6, also hidden
		// below.
		At(g, (kids - 1).ToString());
		At(g, "2", typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(claim);
		At(g, "2").SetActive(false);
		At(g, "4").SetActive(false);
		At(g, "6").SetActive(false);
		return g;
	}

	/// <summary>
	/// The seven weapon components of one ship, in the order MakeGuns adds them.
	/// </summary>
	class Guns
	{
		public Shoot_Player1_1 g0; public Shoot_Player2 g1; public Shoot_Player3 g2; public Shoot_Player4 g3;
		public Shoot_Player5 g4; public Shoot_Player6 g5; public Shoot_Player7 g6;
	}

	// The seven weapons on one object, firing into shots.
	static Guns MakeGuns(GameObject host, Transform shots)
	{
		// Fire rates run 0.2, 0.25, 0.3, 0.5 and, after the laser, 0.4 and 1.
		var g = new Guns();
		g.g0 = host.AddComponent<Shoot_Player1_1>();
		g.g0.bullet = bullets[0];
		g.g0.parent = shots;
		g.g0.delay = 0.1f; g.g0.fireRate = 0.2f; g.g0.scale = 1f; g.g0.speed = 1000f; g.g0.ScaleBandau = 1f;
		g.g1 = host.AddComponent<Shoot_Player2>();
		g.g1.dan = bullets[1];
		g.g1.chuadan = shots;
		g.g1.delay = 0.1f; g.g1.fireRate = 0.25f; g.g1.scale = 1f; g.g1.speed = 900f; g.g1.ScaleBandau = 1f;
		// Mid, Left and Right sit at x = 0, -0.3 and 0.3; the sixth and seventh weapons reuse
		// them, so this weapon must be added first.
		g.g1.mid = Obj("Mid", host); g.g1.left = Obj("Left", host); g.g1.right = Obj("Right", host);
		g.g1.left.transform.localPosition = new Vector3(-0.3f, 0f, 0f);
		g.g1.right.transform.localPosition = new Vector3(0.3f, 0f, 0f);
		g.g2 = host.AddComponent<Shoot_Player3>();
		g.g2.dan = bullets[2];
		g.g2.chuadan = shots;
		g.g2.delay = 0.1f; g.g2.fireRate = 0.3f; g.g2.scale = 1f; g.g2.speed = 1100f; g.g2.ScaleBandau = 1f;
		g.g3 = host.AddComponent<Shoot_Player4>();
		g.g3.dan_mid = ring;
		g.g3.chuadan = shots;
		g.g3.delay = 0.1f; g.g3.fireRate = 0.5f;
		g.g4 = host.AddComponent<Shoot_Player5>();
		g.g4.danset = Obj("Laser", host, false, "dan", typeof(LightningDame), typeof(Rigidbody2D));
		BoxCollider2D beam = g.g4.danset.AddComponent<BoxCollider2D>();
		// A 0.3 by 12 box raised by 6, so the beam reaches 12 units up from its holder.
		beam.size = new Vector2(0.3f, 12f);
		beam.offset = new Vector2(0f, 6f);
		g.g4.Laze = Obj("Beam", g.g4.danset);
		g.g4.Laze1 = Obj("GoldBeam", g.g4.danset, false);
		foreach (GameObject l in new[] { g.g4.Laze, g.g4.Laze1 })
		{
			At(l, "0", typeof(LineRenderer));
			At(l, "1");
			SetKichthuoc size = l.AddComponent<SetKichthuoc>();
			size.top = Obj("Top", l).transform;
			size.top.localPosition = new Vector3(0f, 10f, 0f);
		}
		g.g4.namePlayerPreftMoi = "mactype4";
		g.g5 = host.AddComponent<Shoot_Player6>();
		g.g5.dan1 = g.g5.dan2 = bullets[5];
		g.g5.chuadan = shots;
		g.g5.delay = 0.1f; g.g5.fireRate = 0.4f; g.g5.scale = 1f; g.g5.speed = 900f; g.g5.ScaleBandau = 1f; g.g5.heSoGiamSpeed = 1f;
		g.g5.mid = g.g1.mid.transform; g.g5.left = g.g1.left.transform; g.g5.right = g.g1.right.transform;
		g.g5.CoeffiecientBlmid = new float[17];
		g.g5.Coefficient = new float[17];
		// Both tables rise along the 17 entries: entry 0 is 10 and 5, entry 16 is 26 and 13.
		for (int i = 0; i < 17; i++)
		{
			g.g5.CoeffiecientBlmid[i] = 10f + i;
			g.g5.Coefficient[i] = 5f + i / 2f;
		}
		g.g6 = host.AddComponent<Shoot_Player7>();
		g.g6.dan1 = bullets[6];
		g.g6.dan3 = missile;
		g.g6.chuadan = shots;
		g.g6.delay = 0.1f; g.g6.fireRate = 1f;
		g.g6.left = g.g1.left.transform; g.g6.right = g.g1.right.transform;
		// Blank runs last on every weapon, after all the fields above are set.
		foreach (Component c in host.GetComponents<MonoBehaviour>())
			Blank(c, host);
		return g;
	}
}
