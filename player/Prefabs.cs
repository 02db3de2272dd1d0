// The stand-in for the Unity player's scene: the prefabs the scripts Instantiate or Spawn (enemies, eggs, bullets, pickups,
// coins, effects, the parts of a level, formations, bosses). They sit under an inactive root, so only their clones come alive.
using System;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public static partial class Scene
{
	static GameObject prefabs;
	// The prefabs other parts of the scene point at.
	static GameObject explosion, bigExplosion, playerExplosion, egg, ubhBullet, bossBullet, coin, chicken, chickenHatch, bomber, rock;
	static GameObject[] bossShotsMoving;    // BOSSSHOT's bullets, each with its own mover
	static GameObject[] pickups;     // type0..type6, pow, congdan (the drop table's order), then congmang
	static GameObject[] bullets;     // the player's bullets, one per plane type
	static GameObject parentLV, parentWave, title, taoga, taoThienthach, ring, missile, atomBoom;
	static GameObject[] formations, bosses;
	static SkeletonDataAsset chickenData, eggData;

	static readonly Type[] bossShots = { typeof(LV4_W9_BOSSSHOOT), typeof(LV8_W10_BOSS), typeof(LV12_W10_BOSS), typeof(LV16_W10_BOSS), typeof(BOSSSHOT),
		typeof(LV4_W9_BOSSSHOOT), typeof(BOSS_LV28), typeof(LV8_W10_BOSS), typeof(LV12_W10_BOSS), typeof(LV16_W10_BOSS), typeof(BossLv44),
		typeof(BOSSSHOT), typeof(LV4_W9_BOSSSHOOT), typeof(LV8_W10_BOSS), typeof(LV12_W10_BOSS), typeof(LV16_W10_BOSS) };

	static GameObject Prefab(string name, string tag = null, params Type[] comps)
	{
		return Obj(name, prefabs, true, tag, comps);
	}

	// A moving thing that triggers: a circle of radius r with a body.
	static GameObject Body(GameObject g, float r)
	{
		Add<CircleCollider2D>(g).radius = r;
		Add<Rigidbody2D>(g).gravityScale = 0f;
		return g;
	}

	static GameObject Effect(string name, float life)
	{
		GameObject g = Prefab(name, null, typeof(SpriteRenderer));
		DestroyAfterTime d = g.AddComponent<DestroyAfterTime>();
		d.OldTimeToLive = life;
		return g;
	}

	// An enemy's or a boss's bullet: tagged dandich, it kills the player it touches and breaks on the shield.
	static Done_DestroyByContact EnemyShot(GameObject g, bool unibullet)
	{
		g.tag = "dandich";
		Body(g, 0.12f);
		Done_DestroyByContact d = g.AddComponent<Done_DestroyByContact>();
		d.isEnemy = d.ISENEMY = false;
		d.isUnibulet = unibullet;
		d.phatno = explosion;
		d.gietplayer = playerExplosion;
		return d;
	}

	// A Uni Bullet Hell shot under a controller: the controller at path holds the shot as its first child.
	static UbhShotCtrl Shot<T>(GameObject host, string path, float after) where T : UbhBaseShot
	{
		GameObject c = At(host, path);
		UbhShotCtrl ctrl = Add<UbhShotCtrl>(c);
		T shot = At(c, "0").AddComponent<T>();
		shot._BulletPrefab = ubhBullet;
		ctrl._ShotList.Add(new UbhShotCtrl.ShotInfo { _ShotObj = shot, _AfterDelay = after });
		return ctrl;
	}

	// An enemy body whose child 0 carries the looping idle skeleton, with its hit effect (0/0) off, and its
	// Done_DestroyByContact: it bursts into blast and drops coins; its first look is first's, then the chicken's.
	static Done_DestroyByContact Skinned(string name, float r, GameObject blast, SkeletonDataAsset first)
	{
		GameObject g = Body(Prefab(name, "Enemy", typeof(SpriteRenderer)), r);
		GameObject skin = At(g, "0");
		SkeletonAnimation sk = skin.AddComponent<SkeletonAnimation>();
		sk.skeletonDataAsset = chickenData;
		sk.AnimationName = "idle";
		sk.loop = true;
		At(skin, "0").SetActive(false);
		Done_DestroyByContact d = g.AddComponent<Done_DestroyByContact>();
		d.phatno = blast;
		d.gietplayer = playerExplosion;
		d.VitQuay = coin;
		d.idle = new[] { "idle", "idle2", "idle" };
		d.type_enemy = new[] { first, chickenData, chickenData };
		d.Skin = new[] { "default" };
		return d;
	}

	// A chicken: its skeleton at child 0 with the hit flash (0), the homing shot (1), the n-way shot (2) and the spikes (3).
	static GameObject Enemy(string name)
	{
		Done_DestroyByContact d = Skinned(name, 0.6f, explosion, eggData);
		GameObject g = d.gameObject, skin = g.transform.GetChild(0).gameObject;
		Shot<UbhHomingShot>(skin, "1/0", 0f);
		Shot<UbhNwayShot>(skin, "2/0", 2f)._Loop = true;
		for (int i = 0; i < 3; i++)
			// A ring of up to 20 spikes goes off in one line, before the dead chicken is recycled.
			((UbhNwayShot)Shot<UbhNwayShot>(skin, "3/" + i, 0f)._ShotList[0]._ShotObj)._WayNum = 20;
		for (int i = 1; i < 4; i++)
			At(skin, i.ToString()).SetActive(false);
		d.type = (GameObject[])pickups.Clone();
		enemyshoot s = g.AddComponent<enemyshoot>();
		s.shot1 = egg;
		g.AddComponent<FindAndFly2>().enabled = false;
		return g;
	}

	static GameObject Pickup(string name, string tag)
	{
		GameObject g = Body(Prefab(name, tag, typeof(SpriteRenderer), typeof(MoveInLine), typeof(all_controler_ofPresent)), 0.5f);
		g.AddComponent<DestroyAfterTime>();
		return g;
	}

	static GameObject PlayerBullet(string name, int plane)
	{
		GameObject g = Body(Prefab(name, null, typeof(SpriteRenderer), typeof(Move)), 0.15f);
		g.AddComponent<damecuadan>().Sothutudan = plane;
		SetSkin s = g.AddComponent<SetSkin>();
		s.isSetDame = true;
		s.heSoDameSkin = 1.2f;
		s.loaimaybay = plane;
		s.namePlayerPreftMoi = "mactype" + plane;
		return g;
	}

	// A level's wave part: the prefab itself starts inactive, so each wave turns it on in turn.
	static GameObject Part(string name, params Type[] comps)
	{
		GameObject g = Prefab(name, null, comps);
		g.SetActive(false);
		return g;
	}

	static void Prefabs()
	{
		prefabs = Obj("Prefabs", null, false);
		chickenData = Skeleton("Chicken", "idle:1", "idle2:0.3:idle@0.29", "dies:0.5:dies@0.4");
		eggData = Skeleton("Egg", "idle:1", "idle2:0.3:idle@0.29", "dies:0.5:dies@0.4");

		explosion = Effect("Explosion", 1f);
		bigExplosion = Effect("BossExplosion", 3f);
		playerExplosion = Prefab("PlayerExplosion", null, typeof(SpriteRenderer));
		egg = Prefab("Egg", null, typeof(SpriteRenderer), typeof(MoveInLine), typeof(DestroyAfterTime));
		EnemyShot(egg, false);
		ubhBullet = Prefab("UbhBullet", null, typeof(UbhBullet));
		EnemyShot(At(ubhBullet, "0"), true);
		bossBullet = Prefab("BossBullet");
		EnemyShot(bossBullet, false);
		GameObject drop = Prefab("DropShot");
		EnemyShot(drop, false);
		danduoi dd = drop.AddComponent<danduoi>();
		dd.tocdo = 3f;
		dd.myprefab = drop;
		GameObject swing = Prefab("SwingShot");
		EnemyShot(swing, false);
		bulet_hipebol bh = swing.AddComponent<bulet_hipebol>();
		bh.speedy = 3f;
		bh.vantocgoc = 30f;
		GameObject wave = Prefab("WaveShot");
		EnemyShot(wave, false);
		SinWaveShot sw = wave.AddComponent<SinWaveShot>();
		sw.MoveSpeed = -3f;
		sw.magnitude = 0.5f;
		sw.frequency = 5f;
		bossShotsMoving = new[] { drop, swing, wave };

		coin = Body(Prefab("Coin", "DuiGa", typeof(SpriteRenderer)), 0.3f);
		Blank(coin.AddComponent<AddForce>());

		string[] tags = { "type0", "type1", "type2", "type3", "type4", "type5", "type6", "pow", "congdan", "congmang" };
		pickups = new GameObject[tags.Length];
		for (int i = 0; i < tags.Length; i++)
			pickups[i] = Pickup("Pickup_" + tags[i], tags[i]);
		bigExplosion.AddComponent<sinhqua>().tangdan = pickups[8];
		Array.Resize(ref pickups, 9);

		chickenHatch = Enemy("ChickenHatch");
		chicken = Enemy("Chicken");
		chicken.GetComponent<Done_DestroyByContact>().gaduoi = chickenHatch;
		chickenHatch.GetComponent<Done_DestroyByContact>().gaduoi = chickenHatch;
		bomber = Enemy("Bomber");
		bomber.GetComponent<Done_DestroyByContact>().gaduoi = chickenHatch;
		bomber.AddComponent<MoveInLine>();
		bomber.AddComponent<DestroyAfterTime>().OldTimeToLive = 20f;
		rock = Body(Prefab("Rock", null, typeof(SpriteRenderer)), 0.5f);
		rock.AddComponent<MoveInLine>().isRock = true;
		rock.AddComponent<rotation>();
		At(rock, "0/0");
		Done_DestroyByContact rd = rock.AddComponent<Done_DestroyByContact>();
		rd.isEnemy = false;
		rd.phatno = explosion;
		rd.gietplayer = playerExplosion;
		rd.VitQuay = coin;
		rd.type = (GameObject[])pickups.Clone();

		bullets = new GameObject[7];
		for (int i = 0; i < 7; i++)
			bullets[i] = PlayerBullet("Bullet" + i, i);
		ring = Prefab("Ring", null, typeof(MoveInLine));
		ring.AddComponent<DestroyAfterTime>().OldTimeToLive = 6f;
		// The ring's bullets sit 30 local units out on a child scaled 0.01, as wide as the other bullets.
		GameObject ringBullets = At(ring, "0");
		ringBullets.transform.localScale = Vector3.one * 0.01f;
		ringBullets.AddComponent<Setposition>().bulet = PlayerBullet("RingBullet", 3);
		ringBullets.GetComponent<Setposition>().bulet.GetComponent<CircleCollider2D>().radius = 15f;
		missile = Body(Prefab("Missile", null, typeof(SpriteRenderer)), 0.15f);
		missile.AddComponent<damecuadan>().Sothutudan = 6;
		missile.AddComponent<FindAndKillEnemy>().gocbay = 90;
		At(missile, "2");
		atomBoom = Prefab("AtomBoom", "dan", typeof(LightningDame), typeof(Rigidbody2D));
		atomBoom.GetComponent<LightningDame>().lightdame = 5000f;
		atomBoom.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 5f);
		atomBoom.AddComponent<BoxCollider2D>().size = new Vector2(12f, 3f);
		atomBoom.AddComponent<DestroyAfterTime>().OldTimeToLive = 5f;

		// The parts a level is built from.
		parentLV = Prefab("Level");
		parentWave = Part("Wave", typeof(EnemyLevel2));
		title = Part("Title", typeof(Text), typeof(Animator), typeof(Canhbao), typeof(Controler_Alpha));
		taoga = Part("Spawner");
		EnemyLevel1_2 sp = taoga.AddComponent<EnemyLevel1_2>();
		sp.listgroup1 = new GameObject[5];
		sp.k = new[] { 1 };
		taoThienthach = Part("MeteorSpawner");
		taothienthach tt = taoThienthach.AddComponent<taothienthach>();
		tt.anh = new Sprite[3];
		Blank(tt);

		// Formations: index 0 keeps its own layout, 1..38 are Type1..Type38, 39 is the boss's entry.
		formations = new GameObject[40];
		for (int i = 0; i < 40; i++)
		{
			Type t = i == 0 ? typeof(Type2_1) : i == 39 ? typeof(BOSS) : typeof(Type1).Assembly.GetType("Type" + i);
			formations[i] = Part("Formation" + i, t);
		}

		bosses = new GameObject[16];
		for (int i = 0; i < 16; i++)
			bosses[i] = Boss(i);
	}

	// Boss i: a big enemy whose life comes from its shooter's stats, with its own fire pattern.
	static GameObject Boss(int n)
	{
		Done_DestroyByContact d = Skinned("Boss" + n, 1.5f, bigExplosion, chickenData);
		GameObject g = d.gameObject;
		d.isPaticalOnEnemy = true;
		Infomation_of_boss info = g.AddComponent<Infomation_of_boss>();
		info.type = new GameObject[7];
		Array.Copy(pickups, info.type, 7);
		At(g, "1", typeof(Image)).AddComponent<Controler_heart_image>().this_heart = d;
		for (int i = 0; i < 3; i++)
			Shot<UbhNwayShot>(g, "2/" + i, 1.5f)._Loop = true;
		// BossLv44 starts its first controller without turning it on: that one stays on.
		for (int i = bossShots[n] == typeof(BossLv44) ? 1 : 0; i < 3; i++)
			At(g, "2/" + i).SetActive(false);
		Component shooter = g.AddComponent(bossShots[n]);
		switch (shooter)
		{
			case LV4_W9_BOSSSHOOT s: s.shot1 = bossBullet; s.thongtin = BossStats(n); break;
			case LV8_W10_BOSS s: s.shot1 = bossBullet; s.thongtin = BossStats(n); break;
			case LV12_W10_BOSS s: s.shot1 = bossBullet; s.thongtin = BossStats(n); break;
			case LV16_W10_BOSS s: s.shot1 = bossBullet; s.thongtin = BossClusters(n); break;
			case BOSSSHOT s:
				s.k = 3;
				s.shot = bossShotsMoving;
				s.trungtam = g.transform;
				s.min = 1.5f;
				s.max = 3f;
				break;
		}
		return g;
	}
}
