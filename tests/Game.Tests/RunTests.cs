using System.Linq;
using UnityEngine;
using Xunit;

// A campaign run, first half: J4 start a level, J7 fly by touch, J8 fire per plane type, J9 bullet level, J10 waves,
// J11 enemy fire, J12 chasing, J13 hits and deaths, J14 eggs hatching.
[Collection("scene")]
public class RunTests
{
	static Done_GameController GC { get { return Done_GameController.Current; } }
	static float Tile { get { return GC.heSoTiLeManHinh; } }

	// The screen pixel under world point (x, y) (a 1080x1920 screen, camera height 10).
	static string At(float x, float y)
	{
		return Mathf.RoundToInt((x / 5.625f + 0.5f) * 1080f) + " " + Mathf.RoundToInt((y / 10f + 0.5f) * 1920f);
	}

	static string Start(int level, int seed = 1)
	{
		Play.Fresh();
		Random.InitState(seed);
		return Play.Do("press Done_GameController.luachontenman " + level, "show", "press Done_GameController.Khoidong");
	}

	static Done_DestroyByContact[] Enemies()
	{
		return GC.groupenemy.SelectMany(g => g.GetComponentsInChildren<Done_DestroyByContact>()).Where(e => e.gameObject.activeInHierarchy).ToArray();
	}

	static T[] Live<T>() where T : Component
	{
		return Object.FindObjectsOfType<T>().Where(c => c.gameObject.activeInHierarchy && c.transform.root.name != "Prefabs").ToArray();
	}

	[Fact]
	public void LevelMapShowsWavesAndTheFirstClearOrReplayReward()
	{
		string shown = Start(7);
		Assert.Contains("CampaignMap", shown);
		Assert.Contains("Waves      :      3", shown);
		Assert.Contains("Reward    :     " + (105 + 15 * 6 + 20), shown);
		PlayerPrefs.SetInt("level_name", 6);
		Assert.Contains("Reward    :     " + (1050 + 150 * 6), Play.Do("press Done_GameController.luachontenman 7", "show"));
		Assert.Contains("LEVEL 7 - WAVE  1/3", Play.Do("wait 3", "show"));
	}

	[Fact]
	public void ShipFollowsTheFingerWithinBoundsAndSkipsButtons()
	{
		Start(1);
		Play.Do("wait 3");
		Transform ship = GC.player.transform;
		Assert.Equal(new Vector3(0f, -4f, 0f), ship.position);
		// Drag: the ship keeps its offset from the finger.
		Time.timeScale = 0.1f;
		Play.Do("touch " + At(0f, -2f), "wait 0.1", "move " + At(1f, -1f), "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True((ship.position - new Vector3(1f, -3f, 0f)).magnitude < 0.02f, ship.position.ToString());
		Play.Do("move " + At(5f, 5f), "wait 0.1", "release", "wait 0.1");
		Assert.Equal(2.7f * Tile, ship.position.x, 3);
		Assert.Equal(3f, ship.position.y, 2);
		// Follow: the ship glides to half a unit above the finger, then tracks it; the pause button's spot moves nothing.
		Play.Do("press UIcontroler.SetMove true", "touch " + At(0f, -2f), "wait 0.5", "move " + At(-1f, -2f), "wait 0.1");
		Assert.True((ship.position - new Vector3(-1f, -1.5f, 0f)).magnitude < 0.02f, ship.position.ToString());
		Play.Do("release", "wait 0.1", "touch " + At(2.3f, 4.5f), "wait 0.5");
		Assert.True((ship.position - new Vector3(-1f, -1.5f, 0f)).magnitude < 0.02f, ship.position.ToString());
	}

	[Fact]
	public void BulletsKillEnemiesForScoreKillCountAndRecycle()
	{
		// A hit that leaves a level 5 chicken (40 health) alive plays its hit animation, back to idle at its "idle" event.
		Start(5);
		Done_DestroyByContact hit = null;
		for (int i = 0; i < 500 && (hit = Enemies().FirstOrDefault(e => e.m > 0f && e.m < 40f)) == null; i++)
			Play.Do("wait 0.02");
		Assert.NotNull(hit);
		Spine.Unity.SkeletonAnimation look = hit.transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>();
		Assert.Equal("idle2", look.AnimationName);
		Play.Do("wait 0.3");
		Assert.Equal("idle", look.AnimationName);
		Start(1);
		Play.Do("wait 16");
		int kills = Play.Pref("Q0");
		Assert.True(kills > 0);
		Assert.Equal(100 * kills, GC.score);
		Assert.Equal(25 - kills, GC.soLuongEnemy);
		Assert.Contains("_scoreText: " + (100 * kills).ToString("#,##0"), Play.Do("show"));
		Assert.True(Live<DestroyAfterTime>().Count(e => e.name == "Explosion(Clone)") > 0);
		// The dead go back to the pool: inactive, out of the groups.
		Assert.Equal(kills, EngineHost.AllObjects.Count(g => g.name == "Chicken(Clone)" && !g.activeSelf));
		Assert.Equal(25 - kills, Enemies().Length);
	}

	[Fact]
	public void EachPlaneTypeFiresItsOwnShots()
	{
		Start(1);
		Play.Do("wait 2");
		Transform shots = GameObject.FindGameObjectWithTag("chuadanplayer").transform;
		System.Func<string, int> count = n => shots.Cast<Transform>().Count(t => t.gameObject.activeSelf && t.name == n + "(Clone)");
		for (int p = 1; p < 7; p++)
		{
			Play.Do("press Done_GameController.Translate_Type_Player " + p, "wait 1.2");
			Assert.Equal(p, GC.loaibaybay);
			Assert.True(GC.play[p].activeSelf);
			switch (p)
			{
				case 3:
					// The ring's bullet sits on it, not 30 units away.
					Transform ring = shots.Cast<Transform>().Last(t => t.name == "Ring(Clone)");
					Assert.True((ring.GetChild(0).GetChild(0).position - ring.position).magnitude < 0.5f);
					break;
				case 4:
					Assert.True(GC.game5.danset.activeInHierarchy);
					Assert.Equal(165f, GC.game5.danset.GetComponent<LightningDame>().lightdame, 2);
					break;
				case 6:
					// The side missiles are pooled: spawned at least once each side.
					Assert.True(count("Bullet6") > 0 && EngineHost.AllObjects.Count(g => g.name == "Missile(Clone)") >= 2);
					break;
				default:
					Assert.True(count("Bullet" + p) > 0);
					break;
			}
			if (p != 4)
				Assert.False(GC.game5.danset.activeInHierarchy);
			if (p == 5)
			{
				// Pooled bullets come back with the saved power, times the gun's factor once (middle 1.1, sides 0.55).
				Play.Do("wait 4");
				Assert.True(GC.player.activeSelf);
				float[] dames = shots.GetComponentsInChildren<damecuadan>().Where(d => d.name == "Bullet5(Clone)").Select(d => d.damemage).Distinct().OrderBy(d => d).ToArray();
				Assert.Equal(new[] { 5.5f, 11f }, dames.Select(d => (float)System.Math.Round(d, 2)).ToArray());
			}
		}
	}

	[Fact]
	public void LaserDrainsHealthAtItsRatePerSecond()
	{
		Start(1);
		PlayerPrefs.SetInt("power4", 1);
		Play.Do("touch " + At(0f, -4f), "wait 0.1", "move " + At(-2.6f, -4f), "wait 15", "move " + At(0.63f * Tile - 0f, -4f), "wait 0.1",
			"press Done_GameController.Translate_Type_Player 4", "wait 0.2");
		Assert.Equal(16.5f, GC.game5.danset.GetComponent<LightningDame>().lightdame, 2);
		Done_DestroyByContact e = Enemies().First(x => Mathf.Abs(x.transform.position.x - GC.player.transform.position.x) < 0.3f && x.m > 10f);
		float m = e.m;
		Play.Do("wait 0.5");
		Assert.Equal(m - 16.5f * 0.5f, e.m, 0);
	}

	[Fact]
	public void BulletLevelRisesToThePlaneLimitAndShowsMax()
	{
		Start(1);
		PlayerPrefs.SetInt("limitlv2", 4);
		Play.Do("wait 3");
		for (int i = 0; i < 3; i++)
			Play.Do("press Done_GameController.Translate_Type_Player 0");
		Assert.Equal(4, GC.dan);
		Assert.Contains("_dan: 4", Play.Do("show"));
		for (int i = 0; i < 10; i++)
			Play.Do("press Done_GameController.Addition_Bullet 1");
		Assert.Equal(10, GC.dan);
		Assert.Contains("_dan: max", Play.Do("show"));
		// Another plane keeps the level, cut to its own limit.
		Play.Do("press Done_GameController.Translate_Type_Player 2");
		Assert.Equal(4, GC.dan);
		Assert.Contains("_dan: max", Play.Do("show"));
		Play.Do("press Done_GameController.Addition_Bullet -9");
		Assert.Equal(1, GC.dan);
		Assert.Contains("_dan: 1", Play.Do("show"));
	}

	static float Mod360(float a) { return ((a % 360f) + 360f) % 360f; }

	static UbhBullet[] EnemyBullets() { return Live<UbhBullet>(); }

	[Fact]
	public void Type1WaitsItsDelayFliesToItsSlotsThenSwingsForever()
	{
		Start(1);
		float[] side = { 1f, -1f, -1f, 1f, 1f }, row = { 3.2f, 2.4f, 0.8f, 1.6f, 0f };
		// Group 0 waits 3 s in the coroutine and 3 s more of SetDelay, parked off screen.
		Play.Do("wait 9");
		foreach (Transform e in GC.groupenemy[0].transform)
			Assert.True((e.position - new Vector3(6.5f, -1.2f, 0f) * Tile).magnitude < 0.01f, e.position.ToString());
		Play.Do("wait 7");
		Transform swinger = null;
		for (int g = 0; g < 5; g++)
		{
			Vector3[] slots = Enumerable.Range(0, 5).Select(i => new Vector3((i - 2f) * 0.7f * side[g], row[g], 0f) * Tile).ToArray();
			Assert.True(GC.groupenemy[g].transform.childCount > 0);
			foreach (Transform e in GC.groupenemy[g].transform)
				Assert.Contains(slots, v => (v - e.position).magnitude < 0.01f);
			if (g == 3)
				swinger = GC.groupenemy[g].transform.Cast<Transform>().First(e => e.position.x > 1f);
		}
		// 15 s after the formation began: 0.35 left in 0.7 s, then 0.7 right and back in 1.4 s each, looping.
		float x = swinger.position.x;
		Play.Do("wait 3.2");
		Assert.True(Mathf.Abs(x - 0.35f * Tile - swinger.position.x) < 0.01f);
		Play.Do("wait 1.4");
		Assert.True(Mathf.Abs(x + 0.35f * Tile - swinger.position.x) < 0.01f);
		Play.Do("wait 1.4");
		Assert.True(Mathf.Abs(x - 0.35f * Tile - swinger.position.x) < 0.01f);
	}

	[Fact]
	public void ClearedWaveGivesWayToTheNextWithRewoundTweensAndPooledEnemies()
	{
		Start(1);
		// The bomb comes once the swing has begun.
		Play.Do("wait 20");
		var first = Enemies().ToList();
		Transform level = GC.parent_of_level_map.transform.GetChild(0);
		Play.Do("press Done_GameController.DestroyByNewAtomBoom", "wait 4");
		Assert.Equal(0, Enemies().Length);
		Assert.False(level.GetChild(0).gameObject.activeSelf);
		Assert.True(level.GetChild(1).gameObject.activeSelf);
		Assert.Equal(1, Play.Pref("Q3"));
		Assert.Contains("Title: WAVE  2/3", Play.Do("show"));
		// Wave 2 (Type2) parks both groups at the lower corners for a second: no old swing tween drags the reused chickens.
		Play.Do("wait 1.8");
		Done_DestroyByContact[] second = Enemies();
		Assert.Equal(20, GC.soLuongEnemy);
		Assert.Equal(20, second.Length);
		Assert.Contains(second, e => first.Contains(e));
		Assert.All(second, e => Assert.True(e.m == 15f && !e.isDestroy && e.GetComponent<Collider2D>().enabled));
		Vector3[] corners = { new Vector3(-5f, -5f, 0f), new Vector3(5f, -5f, 0f) };
		Assert.All(second, e => Assert.Contains(corners, c => (c - e.transform.position).magnitude < 0.01f));
	}

	[Fact]
	public void EnemiesDropEggsFireNWayRingsOfSpikesAndHomingShots()
	{
		Start(1);
		Play.Do("wait 6");
		Transform[] eggs = Live<MoveInLine>().Where(m => m.name == "Egg(Clone)").Select(m => m.transform).ToArray();
		Assert.Equal(25, eggs.Length);
		float y = eggs[0].position.y;
		Play.Do("wait 0.2");
		Assert.Equal(y - 2.5f * 0.2f, eggs[0].position.y, 1);
		// Level 5 opens with a 5-way volley from each of its 30 chickens, 2 s after they spawn; its spiked chickens die in a
		// ring of 12 spikes 30 degrees apart.
		Start(5);
		System.Func<float[]> angles = () => EnemyBullets().Select(b => Mod360((float)System.Math.Round(b.Angle))).ToArray();
		System.Func<float, bool> nway = a => a >= 160f && a <= 200f && a % 10f == 0f;
		Play.Do("wait 4");
		Assert.DoesNotContain(angles(), a => nway(a));
		Play.Do("wait 0.6");
		for (int i = 0; i < 100 && Play.Pref("Q0") == 0; i++)
			Play.Do("wait 0.1");
		Assert.True(Play.Pref("Q0") > 0);
		float[] shot = angles().Where(nway).ToArray(), spikes = angles().Where(a => !nway(a)).ToArray();
		Assert.True(shot.Length % 5 == 0 && shot.Length >= 5 * (30 - Play.Pref("Q0")) && shot.Length <= 150, shot.Length + " " + Play.Pref("Q0"));
		Assert.Equal(new[] { 160f, 170f, 180f, 190f, 200f }, shot.Distinct().OrderBy(a => a));
		Assert.Equal(12 * Play.Pref("Q0"), spikes.Length);
		Assert.Equal(Enumerable.Range(0, 12).Select(i => Mod360(75f + 30f * i)).OrderBy(a => a), spikes.Distinct().OrderBy(a => a));
		// Level 7's chickens each send a homing bullet at the ship every half second.
		Start(7);
		Play.Do("wait 4.6");
		int fired = EnemyBullets().Length;
		Assert.Equal(30 - Play.Pref("Q0"), fired);
		UbhBullet b1 = EnemyBullets()[0];
		float d = (b1.transform.position - GC.player.transform.position).magnitude;
		Play.Do("wait 0.5");
		Assert.InRange(EnemyBullets().Length, fired + Enemies().Length - 5, fired + Enemies().Length);
		Assert.True((b1.transform.position - GC.player.transform.position).magnitude < d - 0.9f);
	}

	[Fact]
	public void ChasingWavesSetTheirChickensOnTheShip()
	{
		Start(5);
		Play.Do("wait 3");
		Assert.All(Enemies(), e => Assert.True(e.GetComponent<FindAndFly2>().enabled));
		// Level 5's first wave, in place by 12 s, follows the ship 10 s after it spawned: a chicken closes a quarter of
		// its distance in a quarter of its 2 s flight out, and is back in its place once the 2 s flight back is over.
		GC.mang = 1000;
		Play.Do("wait 9.2");
		Transform ship = GC.player.transform;
		var places = Enemies().ToDictionary(e => e, e => e.transform.position);
		Done_DestroyByContact chaser = null;
		for (int i = 0; i < 40 && chaser == null; i++)
		{
			Play.Do("wait 0.05");
			chaser = places.Keys.FirstOrDefault(e => e.gameObject.activeInHierarchy && e.transform.position != places[e]);
		}
		Assert.NotNull(chaser);
		float d = (chaser.transform.position - ship.position).magnitude, full = (places[chaser] - ship.position).magnitude;
		Play.Do("wait 0.5");
		Assert.True(Mathf.Abs(d - full / 4f - (chaser.transform.position - ship.position).magnitude) < 0.1f);
		Play.Do("wait 3.6");
		Assert.True((places[chaser] - chaser.transform.position).magnitude < 0.01f);
	}

	[Fact]
	public void ShotEggDiesAndHatchesAChickenWithTheWavesHealth()
	{
		Start(2);
		for (int i = 0; i < 100 && Play.Pref("Q0") == 0; i++)
			Play.Do("wait 0.1");
		Assert.True(Play.Pref("Q0") > 0);
		int left = GC.soLuongEnemy;
		Assert.DoesNotContain(Live<Done_DestroyByContact>(), e => e.name == "ChickenHatch(Clone)");
		Play.Do("wait 0.6");
		Done_DestroyByContact chick = Live<Done_DestroyByContact>().Single(e => e.name == "ChickenHatch(Clone)");
		Assert.Contains(GC.groupenemy, g => chick.transform.parent == g.transform);
		Assert.Equal(20f, chick.m);
		Assert.Equal("idle", chick.transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
		Assert.Equal(left, GC.soLuongEnemy);
		Assert.Equal(100 + 10 * 1, chick.scoreValue);
	}

	[Fact]
	public void LaterWavesOfLevelTwentyOneAreNeverWeaker()
	{
		Play.Fresh();
		Play.Do("wait 0.5", "press Done_GameController.luachontenman 21", "press Done_GameController.Khoidong", "wait 1");
		int[] health = GC.thongtinwave.infomationlevel[20].basic.OrderBy(b => b.ID).Select(b => b.health).ToArray();
		Assert.Equal(4, health.Length);
		Assert.All(health.Zip(health.Skip(1)), p => Assert.True(p.First <= p.Second, p.First + " then " + p.Second));
	}

	// Starts level n (101.. for the test levels) after set changes its table, keeps the ship alive, skips the first waves,
	// and returns the formation T on the frame it starts to fly.
	static T Formation<T>(int level, int skip, System.Action set) where T : Component
	{
		Play.Fresh();
		// The test levels' table is read 0.1 s after launch.
		Play.Do("wait 0.2");
		set();
		Play.Do("press Done_GameController.luachontenman " + level, "press Done_GameController.Khoidong");
		GC.mang = 1000;
		for (int i = 0; i < skip; i++)
			Play.Do("wait 3", "press Done_GameController.HackDestroy", "press Done_GameController.HackDestroy");
		return FirstLive<T>(600);
	}

	// Steps frame by frame, up to the bound, until a T is live, and returns it.
	static T FirstLive<T>(int frames) where T : Component
	{
		T f = null;
		for (int i = 0; i < frames && f == null; i++)
		{
			Commands.Wait(EngineHost.FrameTime);
			f = Live<T>().FirstOrDefault();
		}
		Assert.NotNull(f);
		return f;
	}

	static Vector2 Flat(Transform t) { return t.position; }

	// World point (x, y) times the tile.
	static Vector2 V(float x, float y) { return new Vector2(x * Tile, y * Tile); }

	[Fact]
	public void FormationSlotsAreScaledToTheScreenOnce()
	{
		// Level 12 opens with Type34: six columns at +-0.45, +-1.35, +-2.25 and rows 2.7 down by 0.9, times the tile.
		Formation<Type34>(12, 0, () => { });
		Play.Do("wait 7");
		Vector2[] slots = new[] { 0.45f, 1.35f, 2.25f, -0.45f, -1.35f, -2.25f }
			.SelectMany(x => Enumerable.Range(0, 5).Select(r => V(x, 2.7f - 0.9f * r))).ToArray();
		Assert.True(GC.groupenemy[0].transform.childCount > 0);
		foreach (Transform e in GC.groupenemy[0].transform)
			Assert.Contains(slots, v => (v - Flat(e)).magnitude < 0.01f);
		// Level 10's third wave is Type30; with two ships they take one row at x -1 and 1, height 2, times the tile.
		Formation<Type30>(10, 2, () => GC.thongtinwave.infomationlevel[9].basic[2].soluongType30 = 2);
		Play.Do("wait 1.5");
		Assert.Equal(2, GC.groupenemy[0].transform.childCount);
		foreach (Transform e in GC.groupenemy[0].transform)
			Assert.Contains(new[] { V(-1f, 2f), V(1f, 2f) }, v => (v - Flat(e)).magnitude < 0.01f);
		// Level 7's third wave is Type21: its fifth group splits into the columns at x -0.8 and 0.8 times the tile.
		Formation<Type21>(7, 2, () => { });
		Play.Do("wait 7");
		Assert.True(GC.groupenemy[4].transform.childCount > 0);
		foreach (Transform e in GC.groupenemy[4].transform)
			Assert.Equal(0.8f * Tile, Mathf.Abs(e.position.x), 2);
	}

	[Fact]
	public void SlotMovesWaitForThePathsTheLevelsTimeSlows()
	{
		// Test levels 141, 145, 148 and 149 fly Type29, Type33, Type36 and Type37. With TIME 1 each first ship's path lasts a second
		// longer; it is at the path's end when that second is over.
		Formation<Type29>(141, 0, () => GC.thongtinwave2.infomationlevel[40].basic[0].TIME = 1f);
		Play.Do("wait 5");
		Assert.True((V(-2.485617f, -1.001397f) - Flat(GC.groupenemy[0].transform.GetChild(0))).magnitude < 0.2f);
		Formation<Type33>(145, 0, () => GC.thongtinwave2.infomationlevel[44].basic[0].TIME = 1f);
		Play.Do("wait 5");
		Assert.True((V(-2.329454f, -0.3494633f) - Flat(GC.groupenemy[0].transform.GetChild(0))).magnitude < 0.2f);
		// Type36's second pair (children 10..14) leaves 1 s in.
		Formation<Type36>(148, 0, () => GC.thongtinwave2.infomationlevel[47].basic[0].TIME = 1f);
		Play.Do("wait 5");
		Assert.True((V(2.161493f, 2.41329f) - Flat(GC.groupenemy[0].transform.GetChild(10))).magnitude < 0.2f);
		Formation<Type37>(149, 0, () => GC.thongtinwave2.infomationlevel[48].basic[0].TIME = 1f);
		Play.Do("wait 2");
		Assert.True((V(2.534935f, 0.8653732f) - Flat(GC.groupenemy[0].transform.GetChild(0))).magnitude < 0.2f);
	}

	[Fact]
	public void FormationsFlyFewerShipsThanTheyHoldWithoutErrors()
	{
		var err = new System.IO.StringWriter();
		System.IO.TextWriter old = System.Console.Error;
		System.Console.SetError(err);
		try
		{
			// Level 22 opens with Type26 (up to 25 ships), level 10 with Type28 (its loop takes as many as there are).
			Formation<Type26>(22, 0, () => GC.thongtinwave.infomationlevel[21].basic[0].soluongType30 = 23);
			Play.Do("wait 16");
			Formation<Type28>(10, 0, () => GC.thongtinwave.infomationlevel[9].basic[0].soluongType30 = 20);
			Play.Do("wait 8");
		}
		finally { System.Console.SetError(old); }
		Assert.DoesNotContain("Exception", err.ToString());
	}

	[Fact]
	public void Type9PlacesItsChickensBesideAndAboveTheScreenScaledOnce()
	{
		// Level 3's third wave is Type9: the bomb clears the first, then the meteors pass.
		Start(3);
		Play.Do("wait 12", "press Done_GameController.DestroyByNewAtomBoom");
		FirstLive<Type9>(3600);
		// As it turns on: three chickens at x -4.5..-3.5, three at -2.6..2.6 above the screen, the rest at 4.5..6.5, times tile.
		Transform[] e = GC.groupenemy[0].transform.Cast<Transform>().ToArray();
		Assert.Equal(9, e.Length);
		for (int i = 0; i < e.Length; i++)
		{
			Assert.InRange(e[i].position.x / Tile, (i < 3 ? -4.5f : i < 6 ? -2.6f : 4.5f) - 0.001f, (i < 3 ? -3.5f : i < 6 ? 2.6f : 6.5f) + 0.001f);
			Assert.InRange(e[i].position.y / Tile, (i < 3 || i >= 6 ? -1f : 6f) - 0.001f, (i < 3 || i >= 6 ? 4f : 8f) + 0.001f);
		}
	}
}
