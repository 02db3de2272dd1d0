// The stand-in for the Unity player's scene: the prototype shooter's small scene. A spawner drops red, blue and boss
// enemies from the top; ten columns of the ship's bullets (one every 0.25 s for 15 s) fly up into them; GamePlayController counts hits, score and drops.
using UnityEngine;

public static partial class Scene
{
	static void PrototypeScene()
	{
		Screen.SetSize(1080, 1920);
		Obj("GamePlayController").AddComponent<GamePlayController>();
		GameObject cam = Obj("Main Camera", null, true, "MainCamera", typeof(Camera));
		cam.transform.position = new Vector3(0f, 0f, -10f);
		prefabs = Obj("Prefabs", null, false);
		GameObject hit1 = Prefab("HitRed", null, typeof(SpriteRenderer));
		GameObject hit2 = Prefab("HitBlue", null, typeof(SpriteRenderer));
		GameObject life = Body(Prefab("LifeUp", "congmang", typeof(SpriteRenderer)), 0.3f);
		life.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -1f);
		GameObject power = Body(Prefab("BulletUp", "congdan", typeof(SpriteRenderer)), 0.3f);
		power.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -1f);
		GameObject[] enemies = new GameObject[3];
		string[] tags = { "Enemy1", "Enemy2", "Boss" };
		for (int i = 0; i < 3; i++)
		{
			enemies[i] = Body(Prefab(tags[i], tags[i], typeof(SpriteRenderer)), i == 2 ? 1f : 0.4f);
			enemies[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, i == 2 ? -0.5f : -1.5f);
		}
		SpanwerEnemy spawner = Obj("Spawner", null, true, null, typeof(BoxCollider2D)).AddComponent<SpanwerEnemy>();
		spawner.transform.position = new Vector3(0f, 6f, 0f);
		spawner.GetComponent<BoxCollider2D>().size = new Vector2(5f, 0.5f);
		typeof(SpanwerEnemy).GetField("_enemies", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(spawner, enemies);
		Obj("Ship", null, true, "Player", typeof(SpriteRenderer)).transform.position = new Vector3(0f, -4f, 0f);
		GameObject shots = Obj("Shots");
		for (int i = 0; i < 600; i++)
		{
			GameObject b = Body(Obj("Bullet", shots, true, null, typeof(SpriteRenderer)), 0.1f);
			b.transform.position = new Vector3(-2.25f + 0.5f * (i % 10), -4f - 2f * (i / 10), 0f);
			PlayerBulletController c = b.AddComponent<PlayerBulletController>();
			c.speed = 8f;
			c.hieuungvacham1 = hit1;
			c.hieuungvacham2 = hit2;
			c.congmang = life;
			c.congdan = power;
			Blank(c);
		}
	}
}
