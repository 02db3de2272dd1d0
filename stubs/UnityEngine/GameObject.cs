// Stand-in for Unity's engine (UnityEngine): GameObject, a node of the scene tree holding components; active state, tags, component lookup.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform tr;
		internal bool activeSelfRaw = true;
		internal bool activeCached, dying;
		string tagName = "Untagged";

		public GameObject(string name) : this(name, typeof(Transform), false) { }
		// A clone starts inactive in hierarchy; Instantiate activates it once its fields are copied.
		internal GameObject(string name, Type transformType, bool clone)
		{
			this.name = name;
			tr = (Transform)Activator.CreateInstance(transformType, true);
			tr.go = this;
			components.Add(tr);
			activeCached = !clone;
			EngineHost.RegisterObject(this);
		}

		public Transform transform { get { Alive(); return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfRaw; } }
		public bool activeInHierarchy { get { return activeCached; } }
		public string tag
		{
			get { return tagName; }
			// Any string is accepted as a tag here; Unity throws when the tag is not defined in
			// the project's tag list.
			set
			{
				if (value == tagName) return;
				EngineHost.Retag(this, tagName, value);
				tagName = value;
			}
		}

		public void SetActive(bool value)
		{
			Alive();
			if (activeSelfRaw == value) return;
			activeSelfRaw = value;
			EngineHost.RefreshActive(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Alive();
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (!type.IsInstanceOfType(tr)) ReplaceTransform(type);
				return tr;
			}
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is MonoBehaviour mb && activeCached) EngineHost.ActivateBehaviour(mb);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			EngineHost.RegisterComponent(c);
		}

		// A UI object gets a RectTransform in place of its Transform, keeping place, parent and children.
		void ReplaceTransform(Type type)
		{
			var n = (Transform)Activator.CreateInstance(type, true);
			n.go = this;
			n.lp = tr.lp; n.lr = tr.lr; n.ls = tr.ls;
			Transform p = tr.parentRaw;
			if ((object)p != null) { int i = p.children.IndexOf(tr); p.children[i] = n; n.parentRaw = p; }
			foreach (Transform c in tr.children) { c.parentRaw = n; n.children.Add(c); }
			tr.destroyed = true;
			tr = n;
			components[0] = n;
		}

		public T GetComponent<T>()
		{
			Alive();
			for (int i = 0; i < components.Count; i++)
				if (components[i] is T t) return t;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			Alive();
			for (int i = 0; i < components.Count; i++)
				if (type.IsInstanceOfType(components[i])) return components[i];
			return null;
		}
		public T[] GetComponents<T>()
		{
			Alive();
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T t) list.Add(t);
			return list.ToArray();
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			Alive();
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !g.activeCached) return;
			foreach (Component c in g.components)
				if (c is T t) list.Add(t);
			foreach (Transform c in g.tr.children) Collect(c.go, includeInactive, list);
		}

		/// <summary>
		/// A tag no object carries gives null here, and an empty array from FindGameObjectsWithTag;
		/// Unity throws for a tag not defined in the project's tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return EngineHost.FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineHost.FindAllWithTag(tag); }

		// Finds an active object by name, or by a path "root/child/..." from a root object.
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in EngineHost.AllObjects)
			{
				if (!go.activeCached || go.name != parts[0]) continue;
				if (parts.Length == 1) return go;
				if ((object)go.tr.parentRaw != null) continue;
				Transform t = go.tr.Find(string.Join("/", parts, 1, parts.Length - 1));
				if ((object)t != null && t.go.activeCached) return t.go;
			}
			return null;
		}
	}
}
