// Stand-in for Unity's engine (UnityEngine): MonoBehaviour, the base of the game's scripts — coroutines, Invoke, and the per-type table of message methods found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, onEnabled, started;
		[NonSerialized] internal ScriptInfo info;
		[NonSerialized] internal List<Coroutine> routines;
		[NonSerialized] internal List<EngineHost.Invocation> invokes;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartRoutine(this, routine); }

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.owner == this) routine.done = true;
		}
		public void StopCoroutine(IEnumerator routine)
		{
			if (routines == null || routine == null) return;
			foreach (Coroutine c in routines)
				if (c.root == routine) c.done = true;
		}
		public void StopAllCoroutines()
		{
			if (routines == null) return;
			foreach (Coroutine c in routines) c.done = true;
			routines.Clear();
		}

		public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke()
		{
			if (invokes == null) return;
			foreach (EngineHost.Invocation i in invokes) i.cancelled = true;
			invokes.Clear();
		}
		public void CancelInvoke(string methodName)
		{
			if (invokes == null) return;
			invokes.RemoveAll(i => i.name == methodName && (i.cancelled = true));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	// A message method found by name on a script type, with its parameter count.
	internal sealed class Message
	{
		public readonly MethodInfo method;
		public readonly int argc;
		public Message(MethodInfo m) { method = m; argc = m.GetParameters().Length; }
	}

	// The message methods of one script type (private ones and base classes' too), looked up once.
	internal sealed class ScriptInfo
	{
		static readonly Dictionary<Type, ScriptInfo> cache = new Dictionary<Type, ScriptInfo>();
		readonly Type type;
		readonly Dictionary<string, Message> byName = new Dictionary<string, Message>();
		public readonly Message Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy, OnTriggerEnter2D, OnTriggerExit2D, OnGUI;

		ScriptInfo(Type t)
		{
			type = t;
			Awake = Get("Awake"); OnEnable = Get("OnEnable"); Start = Get("Start");
			Update = Get("Update"); LateUpdate = Get("LateUpdate"); FixedUpdate = Get("FixedUpdate");
			OnDisable = Get("OnDisable"); OnDestroy = Get("OnDestroy");
			OnTriggerEnter2D = Get("OnTriggerEnter2D"); OnTriggerExit2D = Get("OnTriggerExit2D"); OnGUI = Get("OnGUI");
		}

		public static ScriptInfo For(Type t)
		{
			if (!cache.TryGetValue(t, out ScriptInfo s)) { s = new ScriptInfo(t); cache[t] = s; }
			return s;
		}

		public Message Get(string name)
		{
			if (byName.TryGetValue(name, out Message m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo best = null;
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && (best == null || mi.GetParameters().Length < best.GetParameters().Length)) best = mi;
				if (best != null) m = new Message(best);
			}
			byName[name] = m;
			return m;
		}
	}
}
