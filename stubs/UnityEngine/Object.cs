// Stand-in for Unity's engine (UnityEngine): Object, the base of every engine object — null once destroyed, Destroy, Instantiate (whole hierarchy, inner references remapped), FindObjectsOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Object
	{
		static int nextId;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal int id;
		[NonSerialized] string objName;

		public Object() { id = ++nextId; }

		/// <summary>
		/// In this stub the name stays readable after the object is destroyed, while in Unity
		/// reading name on a destroyed object throws.
		/// </summary>
		public virtual string name { get { return objName; } set { objName = value; } }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal void Alive()
		{
			if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null, yNull = (object)y == null;
			if (xNull && yNull) return true;
			if (yNull) return x.destroyed;
			if (xNull) return y.destroyed;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }
		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}
		public override int GetHashCode() { return id; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) EngineHost.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) EngineHost.DestroyNow(obj); }

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var list = new List<T>();
			foreach (GameObject go in EngineHost.AllObjects)
			{
				if (!go.activeCached) continue;
				if (go is T g) list.Add(g);
				foreach (Component c in go.components)
					if (c is T t) list.Add(t);
			}
			return list.ToArray();
		}

		// ---- Instantiate ----

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false, default(Vector3), default(Quaternion));
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, null, true, position, rotation);
		}

		static Object Clone(Object original, Transform parent, bool setPose, Vector3 pos, Quaternion rot)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if ((object)src == null && original is Component oc) src = oc.go;
			if ((object)src == null)
			{
				// In this stub an object outside any GameObject, such as a Material, is copied
				// with MemberwiseClone, so its reference fields are shared with the original;
				// Unity's Instantiate copies the serialized data of such an object into the new
				// one.
				var copy = (Object)original.MemberwiseClone();
				copy.id = ++nextId;
				copy.objName = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<Component>();
			GameObject root = CloneTree(src, map, pairs);
			for (int i = 0; i < pairs.Count; i += 2) CopyFields(pairs[i], pairs[i + 1], map);
			root.name = src.name + "(Clone)";
			Transform t = root.transform, st = src.transform;
			if (setPose)
			{
				t.position = pos;
				t.rotation = rot;
			}
			else if ((object)parent != null) t.SetParentRaw(parent);
			else
			{
				t.position = st.position;
				t.rotation = st.rotation;
			}
			EngineHost.RefreshActive(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> pairs)
		{
			var go = new GameObject(src.name, src.transform.GetType(), true);
			go.activeSelfRaw = src.activeSelfRaw;
			go.tag = src.tag;
			Transform t = go.transform, st = src.transform;
			t.lp = st.lp; t.lr = st.lr; t.ls = st.ls;
			map[src] = go;
			map[st] = t;
			pairs.Add(st); pairs.Add(t);
			foreach (Component c in src.components.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(n);
				map[c] = n;
				pairs.Add(c); pairs.Add(n);
			}
			foreach (Transform child in st.children.ToArray())
			{
				GameObject cc = CloneTree(child.go, map, pairs);
				cc.transform.SetParentRaw(t);
			}
			return go;
		}

		// Field copy: instance fields declared below the engine's own bases (Component, Behaviour, MonoBehaviour, Transform).
		// Unity objects are remapped into the clone; arrays, List<T>, [Serializable] classes and structs are copied deeply;
		// fields of other reference types (dictionaries, delegates, tweens...) are not serialized by Unity, so the clone keeps its own.
		enum Kind { Plain, Unity, Array, List, Struct, Deep, Other }
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Dictionary<Type, Kind> kindCache = new Dictionary<Type, Kind>();

		static FieldInfo[] FieldsOf(Type type)
		{
			if (fieldCache.TryGetValue(type, out FieldInfo[] fs)) return fs;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
				&& t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)) list.Add(f);
			fs = list.ToArray();
			fieldCache[type] = fs;
			return fs;
		}

		static Kind KindOf(Type t)
		{
			if (kindCache.TryGetValue(t, out Kind k)) return k;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) k = Kind.Plain;
			else if (typeof(Object).IsAssignableFrom(t)) k = Kind.Unity;
			else if (t.IsArray) k = Kind.Array;
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) k = Kind.List;
			else if (t.IsValueType)
			{
				k = Kind.Plain;
				kindCache[t] = k;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (KindOf(f.FieldType) != Kind.Plain) { k = Kind.Struct; break; }
			}
			else if (!typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly) k = Kind.Deep;
			else k = Kind.Other;
			kindCache[t] = k;
			return k;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabledRaw = b.enabledRaw;
			CopyInto(from, to, map, 0);
		}

		static void CopyInto(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo f in FieldsOf(from.GetType()))
			{
				object v = f.GetValue(from);
				if (KindOf(v == null ? f.FieldType : v.GetType()) == Kind.Other) continue;
				f.SetValue(to, CopyValue(v, map, depth));
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			// A null field stays null in this stub's clone, while Unity's serializer gives null
			// arrays, lists and [Serializable] class fields a new empty instance.
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = v.GetType();
			Kind k = KindOf(t);
			if (depth > 10 || k == Kind.Plain || k == Kind.Other) return v;
			if (k == Kind.Array)
			{
				var a = (Array)v;
				// In this stub multidimensional arrays are cloned shallowly, and nested arrays or
				// lists are copied deeply; Unity serializes neither, so its clone leaves such
				// fields as the new instance starts.
				if (a.Rank != 1) return a.Clone();
				var n = (Array)a.Clone();
				if (KindOf(t.GetElementType()) != Kind.Plain)
					for (int i = 0; i < n.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			if (k == Kind.List)
			{
				var src = (IList)v;
				var n = (IList)Activator.CreateInstance(t, src.Count);
				foreach (object x in src) n.Add(CopyValue(x, map, depth + 1));
				return n;
			}
			if (k == Kind.Struct)
			{
				object box = RuntimeHelpers.GetObjectValue(v);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (KindOf(f.FieldType) != Kind.Plain) f.SetValue(box, CopyValue(f.GetValue(v), map, depth + 1));
				return box;
			}
			object copy;
			try { copy = Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { copy = RuntimeHelpers.GetUninitializedObject(t); }
			CopyInto(v, copy, map, depth + 1);
			return copy;
		}
	}
}
