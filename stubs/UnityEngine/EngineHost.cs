// Stand-in for Unity's engine (UnityEngine): EngineHost, the player loop the console player drives — scene loading,
// frame steps (Start, FixedUpdate, 2D physics, Update, Invoke, coroutines, LateUpdate, OnGUI, destruction) and the registry of live objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static float FrameTime = 1f / 60f;
		public static event Action FrameStarted;
		internal const double Epsilon = 1e-5;

		internal sealed class Invocation
		{
			public MonoBehaviour mb;
			public string name;
			public double at, rate;
			public bool cancelled;
		}

		static bool loading, dirty;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Collider2D> colliders = new List<Collider2D>();
		internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, List<GameObject>> tags = new Dictionary<string, List<GameObject>>();

		// Live objects in creation order.
		public static IEnumerable<GameObject> AllObjects
		{
			get
			{
				for (int i = 0; i < objects.Count; i++)
					if (!objects[i].destroyed) yield return objects[i];
			}
		}

		// Destroys everything at once (no messages) and starts the clock, input and records afresh.
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			foreach (Coroutine c in routines) c.done = true;
			foreach (Invocation i in invocations) i.cancelled = true;
			objects.Clear(); scripts.Clear(); colliders.Clear(); bodies.Clear();
			routines.Clear(); invocations.Clear(); pendingStart.Clear(); destroyQueue.Clear(); tags.Clear();
			Physics2DPass.Clear();
			loading = dirty = false;
			Time.Reset();
			Input.Reset();
			Application.Reset();
			PlayerPrefs.Reload();
		}

		// Between these, new objects and components get no Awake/OnEnable; EndLoad then gives them, object by object in creation order.
		public static void BeginLoad() { loading = true; }
		public static void EndLoad()
		{
			loading = false;
			int n = objects.Count;
			for (int i = 0; i < n; i++)
			{
				GameObject go = objects[i];
				if (go.destroyed || !go.activeCached) continue;
				for (int k = 0; k < go.components.Count; k++)
					if (go.components[k] is MonoBehaviour mb) ActivateBehaviour(mb);
			}
		}

		// One frame of FrameTime seconds.
		public static void Step()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			if (FrameStarted != null)
				foreach (Action a in FrameStarted.GetInvocationList())
				{
					try { a(); }
					catch (Exception e) { Console.Error.WriteLine("FrameStarted: " + e); }
				}
			RunStarts();
			// FixedUpdate and the 2D physics pass run exactly once a frame here, over the whole
			// scaled frame delta, and not at all when that delta is zero; Unity instead runs them
			// zero or more times a frame on its own fixed step, Time.fixedDeltaTime.
			if (Time.deltaTime > 0f)
			{
				CallAll(s => s.FixedUpdate);
				Physics2DPass.Run(Time.deltaTime);
				RunStarts();
			}
			CallAll(s => s.Update);
			RunInvokes();
			RunRoutines(false);
			CallAll(s => s.LateUpdate);
			CallAll(s => s.OnGUI);
			RunRoutines(true);
			RunDestroyQueue();
			routines.RemoveAll(c => c.done);
			invocations.RemoveAll(i => i.cancelled);
			if (dirty)
			{
				dirty = false;
				objects.RemoveAll(o => o.destroyed);
				scripts.RemoveAll(o => o.destroyed);
				colliders.RemoveAll(o => o.destroyed);
				bodies.RemoveAll(o => o.destroyed);
			}
		}

		// Sends a message (e.g. OnApplicationPause(true), OnApplicationQuit) to every script on an active object.
		public static void Broadcast(string method, params object[] args)
		{
			int n = scripts.Count;
			for (int i = 0; i < n && i < scripts.Count; i++)
			{
				MonoBehaviour mb = scripts[i];
				if (mb.destroyed || !mb.awoken || !mb.go.activeCached) continue;
				Send(mb, mb.info.Get(method), args);
			}
		}

		// ---- registry ----

		internal static void RegisterObject(GameObject go) { objects.Add(go); }

		internal static void RegisterComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				mb.info = ScriptInfo.For(mb.GetType());
				scripts.Add(mb);
			}
			else if (c is Collider2D col) colliders.Add(col);
			else if (c is Rigidbody2D rb) bodies.Add(rb);
		}

		internal static void Retag(GameObject go, string from, string to)
		{
			if (tags.TryGetValue(from, out List<GameObject> old)) old.Remove(go);
			if (go.destroyed) return;
			if (!tags.TryGetValue(to, out List<GameObject> list)) tags[to] = list = new List<GameObject>();
			list.Add(go);
		}

		internal static GameObject FindWithTag(string tag)
		{
			if (tag == "Untagged")
			{
				foreach (GameObject go in AllObjects)
					if (go.activeCached && go.tag == tag) return go;
				return null;
			}
			if (tags.TryGetValue(tag, out List<GameObject> list))
				foreach (GameObject go in list)
					if (go.activeCached) return go;
			return null;
		}

		internal static GameObject[] FindAllWithTag(string tag)
		{
			var found = new List<GameObject>();
			if (tags.TryGetValue(tag, out List<GameObject> list))
				foreach (GameObject go in list)
					if (go.activeCached) found.Add(go);
			return found.ToArray();
		}

		// ---- activation ----

		// Recomputes activeInHierarchy below g after SetActive or a new parent; raises Awake/OnEnable or OnDisable where it changed.
		internal static void RefreshActive(GameObject g)
		{
			if (g.destroyed || g.dying) return;
			Transform p = g.tr.parentRaw;
			var changed = new List<GameObject>();
			Collect(g, (object)p == null || p.go.activeCached, changed);
			if (changed.Count == 0) return;
			bool state = changed[0].activeCached;
			foreach (GameObject x in changed)
			{
				if (x.destroyed || x.activeCached != state) continue;
				if (state) ActivateObject(x);
				else DeactivateObject(x);
			}
		}

		static void Collect(GameObject g, bool parentActive, List<GameObject> changed)
		{
			bool now = g.activeSelfRaw && parentActive;
			if (now == g.activeCached) return;
			g.activeCached = now;
			changed.Add(g);
			foreach (Transform c in g.tr.children) Collect(c.go, now, changed);
		}

		static void ActivateObject(GameObject x)
		{
			for (int i = 0; i < x.components.Count; i++)
			{
				if (!x.activeCached || x.destroyed) return;
				if (x.components[i] is MonoBehaviour mb) ActivateBehaviour(mb);
			}
		}

		static void DeactivateObject(GameObject x)
		{
			for (int i = 0; i < x.components.Count; i++)
			{
				if (!(x.components[i] is MonoBehaviour mb)) continue;
				mb.StopAllCoroutines();
				if (!mb.onEnabled) continue;
				mb.onEnabled = false;
				Send(mb, mb.info.OnDisable, null);
			}
			Physics2DPass.Drop(x);
		}

		internal static void ActivateBehaviour(MonoBehaviour mb)
		{
			if (loading || mb.destroyed) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, mb.info.Awake, null);
			}
			if (mb.enabledRaw && !mb.onEnabled && !mb.destroyed && mb.go.activeCached) TurnOn(mb);
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (loading || mb.destroyed || !mb.awoken) return;
			if (mb.enabledRaw)
			{
				if (!mb.onEnabled && mb.go.activeCached) TurnOn(mb);
			}
			else if (mb.onEnabled)
			{
				mb.onEnabled = false;
				Send(mb, mb.info.OnDisable, null);
			}
		}

		static void TurnOn(MonoBehaviour mb)
		{
			mb.onEnabled = true;
			if (!mb.started) pendingStart.Add(mb);
			Send(mb, mb.info.OnEnable, null);
		}

		// ---- messages ----

		internal static void Send(MonoBehaviour mb, Message m, object[] args)
		{
			if (m == null) return;
			try
			{
				object r = m.method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, m.argc == 0 ? null : args, null);
				if (r is IEnumerator e) StartRoutine(mb, e);
			}
			catch (Exception e) { LogException(mb, m.method.Name, e); }
		}

		internal static void LogException(MonoBehaviour mb, string where, Exception e)
		{
			// Only the first line of the stack trace is kept, and the report goes to standard
			// error; Unity logs an uncaught script exception with its whole stack trace.
			string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " (" + mb.GetType().Name + "." + where + " on '" + mb.name + "') " + at);
		}

		static void CallAll(Func<ScriptInfo, Message> pick)
		{
			int n = scripts.Count;
			for (int i = 0; i < n && i < scripts.Count; i++)
			{
				MonoBehaviour mb = scripts[i];
				if (!mb.onEnabled || !mb.started || mb.destroyed) continue;
				Message m = pick(mb.info);
				if (m != null) Send(mb, m, null);
			}
		}

		static void RunStarts()
		{
			if (pendingStart.Count == 0) return;
			List<MonoBehaviour> list = pendingStart;
			pendingStart = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in list)
			{
				if (mb.destroyed || mb.started || !mb.onEnabled) continue;
				mb.started = true;
				Send(mb, mb.info.Start, null);
			}
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (mb.destroyed || !mb.go.activeCached)
			{
				Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(mb, routine);
			c.lastFrame = Time.frameCount;
			routines.Add(c);
			if (mb.routines == null) mb.routines = new List<Coroutine>();
			else if (mb.routines.Count > 16) mb.routines.RemoveAll(r => r.done);
			mb.routines.Add(c);
			c.Advance();
			return c;
		}

		// endPass: resumes the routines that yielded WaitForEndOfFrame; otherwise the others that are due.
		static void RunRoutines(bool endPass)
		{
			int n = routines.Count, frame = Time.frameCount;
			for (int i = 0; i < n; i++)
			{
				Coroutine c = routines[i];
				if (c.done) continue;
				if (c.owner.destroyed) { c.done = true; continue; }
				if (endPass != c.endOfFrame) continue;
				if (!endPass)
				{
					if (c.lastFrame == frame || c.waitScaled > Time.now + Epsilon) continue;
					if (c.waitFor != null && c.waitFor.KeepWaiting) continue;
				}
				c.endOfFrame = false;
				c.lastFrame = frame;
				c.Advance();
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
		{
			if (mb.destroyed) return;
			var inv = new Invocation { mb = mb, name = name, at = Time.now + time, rate = rate };
			invocations.Add(inv);
			if (mb.invokes == null) mb.invokes = new List<Invocation>();
			mb.invokes.Add(inv);
		}

		// Invokes run on scaled time, also while the object is inactive or the script disabled; a repeat fires at most once a frame.
		static void RunInvokes()
		{
			int n = invocations.Count;
			for (int i = 0; i < n; i++)
			{
				Invocation inv = invocations[i];
				if (inv.cancelled) continue;
				MonoBehaviour mb = inv.mb;
				if (mb.destroyed) { inv.cancelled = true; continue; }
				if (inv.at > Time.now + Epsilon) continue;
				if (inv.rate > 0) inv.at += inv.rate;
				else { inv.cancelled = true; mb.invokes.Remove(inv); }
				Message m = mb.info.Get(inv.name);
				if (m == null || m.argc != 0) Console.Error.WriteLine("Trying to Invoke method: " + mb.GetType().Name + "." + inv.name + " couldn't be called.");
				else Send(mb, m, null);
			}
		}

		// ---- destruction ----

		internal static void QueueDestroy(Object obj, float t) { destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.now + t)); }

		static void RunDestroyQueue()
		{
			for (int round = 0; round < 10 && destroyQueue.Count > 0; round++)
			{
				var due = new List<Object>();
				destroyQueue.RemoveAll(p =>
				{
					if (p.Value > Time.now + Epsilon) return false;
					due.Add(p.Key);
					return true;
				});
				if (due.Count == 0) return;
				foreach (Object o in due) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go) DestroyObject(go);
			else if (o is Transform) Console.Error.WriteLine("Can't destroy Transform component of '" + o.name + "'. Destroy the game object instead.");
			else if (o is Component c) DestroyComponent(c);
			else o.destroyed = true;
		}

		static void DestroyObject(GameObject go)
		{
			if (go.dying) return;
			var tree = new List<GameObject>();
			Subtree(go, tree);
			foreach (GameObject g in tree) g.dying = true;
			foreach (GameObject g in tree)
			{
				if (!g.activeCached) continue;
				g.activeCached = false;
				DeactivateObject(g);
			}
			foreach (GameObject g in tree)
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, mb.info.OnDestroy, null);
			go.tr.SetParentRaw(null);
			foreach (GameObject g in tree)
			{
				g.destroyed = true;
				Retag(g, g.tag, null);
				foreach (Component c in g.components) Dispose(c);
			}
			dirty = true;
		}

		static void Subtree(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform c in g.tr.children) Subtree(c.go, list);
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.onEnabled)
				{
					mb.onEnabled = false;
					Send(mb, mb.info.OnDisable, null);
				}
				if (mb.awoken) Send(mb, mb.info.OnDestroy, null);
			}
			if (c is Collider2D col) Physics2DPass.Drop(col);
			c.go.components.Remove(c);
			Dispose(c);
			dirty = true;
		}

		static void Dispose(Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour mb)
			{
				mb.StopAllCoroutines();
				mb.CancelInvoke();
			}
		}
	}
}
