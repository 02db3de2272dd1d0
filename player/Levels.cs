// The stand-in for the Unity player's scene: the inspector data in its plainest working form, made by simple rules
// (the campaign's level table, enemies per formation, boss stats, fighter prices, skins, daily gifts, box and quest rewards).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scene
{
	// Enemies per group for each formation (0 = Type2_1, 1..38 = Type1..Type38, 39 = a boss), as each script walks its groups.
	static readonly int[][] Groups = {
		new[] { 15, 10 }, new[] { 5, 5, 5, 5, 5 }, new[] { 10, 10 }, new[] { 12, 10 }, new[] { 10 }, new[] { 10 }, new[] { 6, 6 },
		new[] { 8 }, new[] { 10, 10 }, new[] { 9 }, new[] { 12, 20 }, new[] { 14 }, new[] { 7, 7 }, new[] { 10, 10, 10 },
		new[] { 20, 20 }, new[] { 20, 20 }, new[] { 10, 10, 5, 5 }, new[] { 12, 12, 12 }, new[] { 18 }, new[] { 5, 5, 5, 5, 10 },
		new[] { 10, 10, 10, 10 }, new[] { 5, 5, 5, 5, 10 }, new[] { 5, 5, 5, 5 }, new[] { 35 }, new[] { 30 }, new[] { 25 }, new[] { 25 },
		new[] { 25 }, new[] { 35 }, new[] { 40 }, new[] { 5 }, new[] { 20 }, new[] { 20 }, new[] { 40 }, new[] { 30 }, new[] { 15, 18 },
		new[] { 40 }, new[] { 30 }, new[] { 40 }, new[] { 1 } };

	// Waves in campaign level n (1..60): 3 + n/10, the last a boss on every fourth level; a meteor shower as the second wave
	// of every third level. Normal waves cycle through the formations 1..38; from level 5 they also take turns at dropping
	// eggs, homing and n-way fire, some chase the player once in place, and every fourth level opens with spiked chickens.
	static ImportXML.InfoLevel[] Campaign()
	{
		var levels = new ImportXML.InfoLevel[60];
		for (int n = 1; n <= 60; n++)
		{
			int waves = 3 + n / 10;
			bool boss = n % 4 == 0, meteor = n % 3 == 0;
			var basic = new List<ImportXML.InfoLevel.Basic>();
			var rocks = new List<ImportXML.InfoLevel.Meteorite>();
			var bossWaves = new List<ImportXML.InfoLevel.BOSS>();
			for (int w = 0; w < waves; w++)
			{
				if (boss && w == waves - 1)
					bossWaves.Add(new ImportXML.InfoLevel.BOSS { ID = w, health = 1000 * n, score = 100 + 10 * n, scale = 1f, TypeOfWave = 39, ID_BOSS = n / 4 - 1, mypresent = Drops() });
				else if (meteor && w == 1)
					rocks.Add(new ImportXML.InfoLevel.Meteorite
					{
						ID = w, health = 20 + 5 * n, score = 50, scale = 1f, xacSuatRaQua = 10f, mypresent = Drops(), isRock = true,
						timeOnturn = 10f, fireRate = 0.6f, speedx = 0f, speedy = -2f, kmin = 0.5f, kmax = 0.9f, veloboom = Bombs()
					});
				else
					basic.Add(new ImportXML.InfoLevel.Basic
					{
						ID = w, health = 10 + 5 * n, score = 100 + 10 * n, scale = 0.8f, xacSuatRaQua = 10f, TypeOfWave = ((n - 1) * 3 + w) % 38 + 1,
						mypresent = Drops(), TIME = 0f, istrung = n % 2 == 0 && w == 0, healthOfEgg = 10 + 5 * n, soluonggai = 12,
						isnhim = n >= 5 && n % 4 == 1 && w == 0,
						findAndKill = new ImportXML.InfoLevel.FindAndKill { timespace = 2f, waitForFly = 2f, timeBegin = 10f,
							isdanduoi = n >= 5 ? (n + w) % 3 : 0, isfindPlayer = n >= 5 && (n + w) % 4 == 1, typeOfFindPlayer = n / 4 % 4 },
						veloboom = Bombs(),
						mutibullet = new ImportXML.InfoLevel.MutiBullet { bulletnum = 5, bulletSpeed = 2f, wayNum = 5, giancach = 3f },
						Setdanduoi = new ImportXML.InfoLevel.Danduoi { _BulletNum = 5, _BulletSpeed = 2f, _AccelerationSpeed = 0.1f, _AutoReleaseTime = 4f, _BetweenDelay = 0.5f }
					});
			}
			levels[n - 1] = new ImportXML.InfoLevel { basic = basic.ToArray(), meteorite = rocks.ToArray(), Boss = bossWaves.ToArray() };
		}
		return levels;
	}

	// Drop odds: plane types 0..6, power (P), bullet level (B).
	static float[] Drops()
	{
		return new float[] { 5f, 5f, 5f, 5f, 5f, 5f, 5f, 10f, 20f };
	}

	static ImportXML.InfoLevel.VelocytyBoom Bombs()
	{
		return new ImportXML.InfoLevel.VelocytyBoom { speed = -2f, israndom = false, isall = true, min = 5, max = 10, delay = 3f, fireRate = 6f };
	}

	// What the three level readers share: the level parts, enemies, meteors, bosses, formations and group counts.
	static void LevelParts(Component reader)
	{
		Type t = reader.GetType();
		Action<string, object> set = (n, v) => t.GetField(n).SetValue(reader, v);
		set("parentLV", parentLV);
		set("parentWave", parentWave);
		set("Title", title);
		set("Taoga", taoga);
		set("TaoThienthach", taoThienthach);
		set("typeMoveEnemy", formations);
		set("chicken", new[] { chicken, chickenHatch });
		set(t == typeof(ImportXML) ? "meteorite" : "meteorites", new[] { rock, rock, rock, bomber });
		set(t == typeof(ImportXML) ? "Boss" : "Bosss", bosses);
		FieldInfo wb = t.GetField("waveBoss"), ce = t.GetField("countenemy");
		Array boss = Array.CreateInstance(wb.FieldType.GetElementType(), 16);
		for (int i = 0; i < 16; i++)
		{
			object w = Activator.CreateInstance(boss.GetType().GetElementType());
			w.GetType().GetField("timeRun").SetValue(w, 3f);
			w.GetType().GetField("ScaleBiendo").SetValue(w, 1f);
			w.GetType().GetField("y").SetValue(w, 3.2f);
			boss.SetValue(w, i);
		}
		wb.SetValue(reader, boss);
		Array counts = Array.CreateInstance(ce.FieldType.GetElementType(), Groups.Length);
		for (int i = 0; i < Groups.Length; i++)
		{
			object c = Activator.CreateInstance(counts.GetType().GetElementType());
			c.GetType().GetField("moinhom").SetValue(c, Groups[i]);
			counts.SetValue(c, i);
		}
		ce.SetValue(reader, counts);
	}

	// Boss n's stats at difficulty 0..2 (easy, medium, hard): more life, faster and denser fire.
	static ThongtinBoss[] BossStats(int n)
	{
		var s = new ThongtinBoss[3];
		for (int d = 0; d < 3; d++)
			s[d] = new ThongtinBoss
			{
				mau = 2000 + 1000 * n + 1000 * d, speed1 = 3 + d, speed2 = 4 + d, speed3 = 5 + d,
				FireRate1 = 0.4f - 0.1f * d, FireRate2 = 0.15f - 0.03f * d, FireRate3 = 0.3f - 0.05f * d,
				delaymin1 = 2 - 0.5f * d, delaymin2 = 2 - 0.5f * d, delaymin3 = 2 - 0.5f * d,
				delaymax1 = 3 - 0.5f * d, delaymax2 = 3 - 0.5f * d, delaymax3 = 3 - 0.5f * d
			};
		return s;
	}

	static List<ThongtinBossNhieudan> BossClusters(int n)
	{
		var s = new List<ThongtinBossNhieudan>();
		for (int d = 0; d < 3; d++)
		{
			var t = new ThongtinBossNhieudan { mau = 2000 + 1000 * n + 1000 * d };
			for (int c = 0; c < 5; c++)
				t.cum.Add(new Cum { speed = 3 + d, FireRate = 0.3f - 0.05f * d, delaymin = 2 - 0.5f * d, delaymax = 3 - 0.5f * d });
			s.Add(t);
		}
		return s;
	}

	// Fighter i: fighters 0..2 come owned, 3 and 4 cost gold, 5 and 6 gems; three bullet-limit and ten power upgrades.
	static UIcontroler.Strength_Player[] Fighters()
	{
		var f = new UIcontroler.Strength_Player[7];
		int[] gold = { 0, 0, 0, 20000, 30000, 100, 150 };
		for (int i = 0; i < 7; i++)
		{
			f[i] = new UIcontroler.Strength_Player
			{
				limitlv = 10, power = 10, max_LimitLv = 13, max_power = 20, priceGold = gold[i], isBuyByGem = i > 4,
				priceUSD = "$" + (i + 1) + ".99", fistLvUpgradeLvMax = 2 + i, firstLvUpgradePower = 1 + i,
				price_limitlv = new[] { 3000, 6000, 20 }, isGemprice_limitlv = new[] { false, false, true },
				price_power = new int[10], isGemPrice_power = new bool[10]
			};
			for (int k = 0; k < 10; k++)
			{
				f[i].price_power[k] = k < 8 ? 1000 * (k + 1) : 10 * (k - 6);
				f[i].isGemPrice_power[k] = k >= 8;
			}
		}
		return f;
	}

	// Pieces a fighter's second skin needs (the lucky boxes stop giving them at the same counts).
	static readonly int[] SkinPieces = { 6, 6, 5, 8, 7, 9, 10 };

	// The daily gift calendar, as Congtien_congitem pays it: kind and amount of both rewards of each day.
	const string Daily = "gold 1000 present5 3|present0 3 present1 1|normalBox 1 gold 500|gem 5 present6 2|gold 1000 present3 2|gold 500 present2 1|"
		+ "present4 1 present7 2|gold 3000 present6 2|present0 5 present7 5|present3 3 present8 1|present1 2 present9 1|gem 10 present5 6|"
		+ "present10 1 present4 1|epicBox 1 present2 1|gold 5000 present8 2|present1 3 present6 5|present1 3 skin2 1|normalBox 2 present3 2|"
		+ "gold 3000 gem 15|present2 1 present9 1|present10 2 present4 1|gold 10000 present9 3|skin4 1 present8 3|gold 5000 gem 20|"
		+ "present10 2 present3 3|gold 7000 epicBox 1|gem 10 present4 1|skin6 1 present2 1";

	// A lucky box's 21 rewards: gold, gems, the 11 presents and fighter pieces (by the keys the box's own checks read).
	static readonly string[] BoxRewards = { "gold", "gold", "gold", "gem", "gem", "Present0", "Present1", "Present2", "Present3", "Present5",
		"Present6", "Present7", "ManhType2", "ManhType4", "ManhType6", "Present8", "Present9", "ManhType0", "ManhType1", "ManhType3", "ManhType5" };

	static void Box(OpenLuckyBox b, int type, int gems)
	{
		b.typeBox = type;
		b.GemCanDung = gems;
		b.nameOfProbability = "BoxOdds" + type + "_";
		b.nameOfTime = "BoxOpened" + type;
		b.Boiso = 1;
		b.tenPhanThuong = (string[])BoxRewards.Clone();
		int[] amount = { 500, 1000, 3000, 2, 5, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
		b.soLuongPhanThuong = (int[])amount.Clone();
		b.newSX = new float[21];
		for (int i = 0; i < 21; i++)
			b.newSX[i] = i < 5 ? 10 : i < 12 ? 6 : 3;
		if (type == 1)
			for (int i = 0; i < 21; i++)
				b.soLuongPhanThuong[i] *= 3;
	}

	// The main quests: Q0 kills, Q1 level, Q2 campaign wins, Q3 waves, Q4 boss wins, Q5 boss kills, Q6..Q8 bosses beaten
	// on easy, medium, hard; each in tiers of growing goals and rewards.
	static readonly string[] Quests = { "Kill ", " chickens", "Reach level ", "", "Win ", " campaign levels", "Clear ", " waves",
		"Win ", " boss fights", "Kill ", " bosses", "Beat ", " bosses on easy", "Beat ", " bosses on medium", "Beat ", " bosses on hard" };
}
