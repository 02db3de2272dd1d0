// Stand-in for Unity's engine (UnityEngine): Component (a part of a GameObject) and Behaviour (a component that can be enabled).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject { get { Alive(); return go; } }
		public Transform transform { get { Alive(); return go.transform; } }
		/// <summary>
		/// Read-only here, unlike Unity's settable tag.
		/// </summary>
		public string tag { get { return gameObject.tag; } }
		/// <summary>
		/// A component without a GameObject, never seen in Unity, keeps its own name.
		/// </summary>
		public override string name
		{
			get { return (object)go == null ? base.name : go.name; }
			set { if ((object)go == null) base.name = value; else go.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool enabledRaw = true;

		public bool enabled
		{
			get { return enabledRaw; }
			set
			{
				if (enabledRaw == value) return;
				enabledRaw = value;
				if (this is MonoBehaviour mb) EngineHost.EnabledChanged(mb);
				else if (!value && this is Collider2D col) Physics2DPass.Drop(col);
			}
		}
	}
}
