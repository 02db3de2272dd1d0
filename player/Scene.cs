// The stand-in for the Unity player's scene: builds the game's one scene (and the prototype's) from the scripts in src/,
// with blank art, the way the Unity editor would have saved it. This part holds the helpers that make objects and blanks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
	// Blank art, sounds and panels that no script structure asks for live under these.
	static GameObject blanks, sounds;

	// A new object: under parent, tagged, with components, active or not.
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, params Type[] comps)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		if (tag != null) g.tag = tag;
		foreach (Type t in comps) g.AddComponent(t);
		if (!active) g.SetActive(false);
		return g;
	}

	public static T Add<T>(GameObject g) where T : Component
	{
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	// The child at a path of indexes ("0/1/4"), made where missing (with blank siblings before it), with the components asked.
	public static GameObject At(GameObject g, string path, params Type[] comps)
	{
		foreach (string p in path.Split('/'))
		{
			int i = int.Parse(p);
			while (g.transform.childCount <= i)
				Obj(g.name + "." + g.transform.childCount, g);
			g = g.transform.GetChild(i).gameObject;
		}
		foreach (Type t in comps)
			if (g.GetComponent(t) == null)
				g.AddComponent(t);
		return g;
	}

	// n children named name0..name(n-1), each given the path and components asked.
	public static GameObject[] Kids(GameObject g, int n, string name, string path = null, params Type[] comps)
	{
		var list = new GameObject[n];
		for (int i = 0; i < n; i++)
		{
			list[i] = Obj(name + i, g);
			if (path != null) At(list[i], path);
			foreach (Type t in comps)
				Add(list[i], t);
		}
		return list;
	}

	static Component Add(GameObject g, Type t)
	{
		return g.GetComponent(t) ?? g.AddComponent(t);
	}

	// A panel: an inactive UI object.
	public static GameObject Panel(string name, GameObject parent, bool active = false)
	{
		return Obj(name, parent, active);
	}

	public static Text Label(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static Button Btn(string name, GameObject parent, UnityEngine.Events.UnityAction onClick = null, bool active = true)
	{
		GameObject g = Obj(name, parent, active, null, typeof(Image));
		Button b = g.AddComponent<Button>();
		if (onClick != null)
			b.onClick.AddListener(onClick);
		return b;
	}

	static bool IsNull(object v)
	{
		return v == null || (v is UnityEngine.Object o && o == null);
	}

	// Types a field may get a blank of: art, sounds, UI parts, places and panels.
	static bool Blankable(Type t)
	{
		return t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Font) || typeof(Texture).IsAssignableFrom(t)
			|| t == typeof(GameObject) || t == typeof(Transform) || t == typeof(AudioSource) || t == typeof(Animator)
			|| typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t);
	}

	// A class Unity serializes inline (never null in a scene).
	static bool Inline(Type t)
	{
		return t.IsClass && t != typeof(string) && !typeof(UnityEngine.Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);
	}

	// A blank of type t named name, made under home.
	static object Make(Type t, string name, GameObject home)
	{
		if (t == typeof(Sprite))
		{
			Sprite s = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
			s.name = name;
			return s;
		}
		if (typeof(Texture).IsAssignableFrom(t))
			return new Texture2D(1, 1) { name = name };
		if (t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Font))
		{
			var o = (UnityEngine.Object)Activator.CreateInstance(t);
			o.name = name;
			return o;
		}
		if (t == typeof(AudioSource))
			return Obj(name, sounds).AddComponent<AudioSource>();
		if (t == typeof(GameObject))
			return Obj(name, home, false);
		if (t == typeof(Transform))
			return Obj(name, home).transform;
		if (typeof(Component).IsAssignableFrom(t))
		{
			GameObject g = Obj(name, home);
			if (typeof(Selectable).IsAssignableFrom(t))
				g.AddComponent<Image>();
			return g.AddComponent(t);
		}
		object v = Activator.CreateInstance(t, true);
		Fill(v, home);
		return v;
	}

	// Gives every serialized field still empty what a Unity scene would hold: blanks for art, sounds, UI parts and panels,
	// instances of inline classes, empty arrays, lists and strings. Script references are left to the scene.
	public static void Blank(Component c, GameObject home = null)
	{
		Fill(c, home ?? blanks);
	}

	static void Fill(object o, GameObject home)
	{
		for (Type t = o.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly)
					continue;
				Type ft = f.FieldType;
				object v = f.GetValue(o);
				if (ft == typeof(string))
				{
					if (v == null)
						f.SetValue(o, "");
				}
				else if (ft.IsArray)
				{
					Type et = ft.GetElementType();
					Array a = (Array)v ?? Array.CreateInstance(et, 0);
					if (Blankable(et) || Inline(et))
						for (int i = 0; i < a.Length; i++)
						{
							if (IsNull(a.GetValue(i)))
								a.SetValue(Make(et, f.Name + i, home), i);
							else if (Inline(et))
								Fill(a.GetValue(i), home);
						}
					f.SetValue(o, a);
				}
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
				{
					if (v == null)
						f.SetValue(o, Activator.CreateInstance(ft));
					else if (Inline(ft.GetGenericArguments()[0]))
						foreach (object e in (IList)v)
							if (e != null)
								Fill(e, home);
				}
				else if (IsNull(v) && (Blankable(ft) || Inline(ft)))
					f.SetValue(o, Make(ft, f.Name, home));
				else if (v != null && Inline(ft))
					Fill(v, home);
			}
	}

	// Blanks for the named fields of c, made under a panel rather than with the other blanks.
	public static void Under(GameObject panel, Component c, string fields)
	{
		foreach (string n in fields.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
		{
			FieldInfo f = c.GetType().GetField(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f.FieldType.IsArray)
			{
				Array a = (Array)f.GetValue(c);
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Make(f.FieldType.GetElementType(), n + i, panel), i);
			}
			else
				f.SetValue(c, Make(f.FieldType, n, panel));
		}
	}

	// Blank skeleton data listing each animation: "name:seconds" or "name:seconds:event@time".
	public static Spine.Unity.SkeletonDataAsset Skeleton(string name, params string[] anims)
	{
		var d = new Spine.Unity.SkeletonDataAsset { name = name };
		foreach (string a in anims)
		{
			string[] p = a.Split(':');
			var events = new List<(string, float)>();
			for (int i = 2; i < p.Length; i++)
			{
				string[] e = p[i].Split('@');
				events.Add((e[0], float.Parse(e[1], System.Globalization.CultureInfo.InvariantCulture)));
			}
			d.AddAnimation(p[0], float.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture), events.ToArray());
		}
		return d;
	}

	// Builds the main scene (after EngineHost.Reset, between BeginLoad and EndLoad; the remote settings file loaded) and
	// runs its first frame, as Unity does before it takes any input.
	public static void Build()
	{
		Load(MainScene);
	}

	// Builds the prototype shooter's scene the same way.
	public static void BuildPrototype()
	{
		Load(PrototypeScene);
	}

	static void Load(Action scene)
	{
		EngineHost.Reset();
		Commands.Quit = false;
		RemoteSettings.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "remote-settings.json"));
		EngineHost.BeginLoad();
		blanks = Obj("Blanks");
		sounds = Obj("Sound");
		scene();
		EngineHost.EndLoad();
		EngineHost.Step();
	}
}
