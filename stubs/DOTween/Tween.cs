// Stand-in for DOTween (DG.Tweening): the tween objects, their clock and the DOTween static class. Written from the calling scripts.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Linear, InOutQuad, InOutCubic }
	public enum LoopType { Restart, Yoyo }
	public enum PathType { Linear, CatmullRom }
	public enum PathMode { Ignore, Full3D, TopDown2D }
	public enum RotateMode { Fast }
	public enum AxisConstraint { None = 0 }

	/// <summary>A running change of one target's value. Ticked by DOTween at the start of each engine frame.</summary>
	public abstract class Tween
	{
		internal Object target;
		internal float duration, delay, delayLeft, elapsed;
		internal int loops = 1, loopsDone;
		internal LoopType loopType;
		internal Ease ease = Ease.Linear;
		internal bool unscaled, started, paused, complete, killed;
		internal TweenCallback onComplete;
		internal System.Action begin;          // captures the start values
		internal System.Action<float> apply;   // sets the target at eased fraction 0..1

		internal bool Alive { get { return !killed && !complete && target != null; } }

		internal void Tick(float dt)
		{
			if (!started)
			{
				delayLeft -= dt;
				if (delayLeft > 0f) return;
				dt = -delayLeft;
				delayLeft = 0f;
				Begin();
			}
			if (duration <= 0f) { Finish(); return; }
			elapsed += dt;
			while (elapsed >= duration - 1e-5f)   // the small margin absorbs float sums of frame times
			{
				loopsDone++;
				if (loops >= 0 && loopsDone >= loops) { Finish(); return; }
				elapsed = System.Math.Max(0f, elapsed - duration);
			}
			Set(elapsed / duration, loopsDone);
		}

		internal void Begin()
		{
			started = true;
			if (begin != null) begin();
		}

		void Set(float f, int loop)
		{
			if (loopType == LoopType.Yoyo && loop % 2 == 1) f = 1f - f;
			apply(Eval(f));
		}

		float Eval(float f)
		{
			switch (ease)
			{
				case Ease.InOutQuad: return f < 0.5f ? 2f * f * f : 1f - 2f * (1f - f) * (1f - f);
				case Ease.InOutCubic: return f < 0.5f ? 4f * f * f * f : 1f - 4f * (1f - f) * (1f - f) * (1f - f);
				default: return f;
			}
		}

		/// <summary>Puts the target at the end of the last loop and fires OnComplete once.</summary>
		internal void Finish()
		{
			Set(1f, loops > 0 ? loops - 1 : 0);
			complete = true;
			if (onComplete == null) return;
			try { onComplete(); }
			catch (System.Exception e) { Debug.LogException(e); }
		}

		internal void Rewind()
		{
			if (started) Set(0f, 0);
			elapsed = 0f;
			loopsDone = 0;
			delayLeft = delay;
			paused = true;
		}
	}

	public abstract class Tweener : Tween { }

	/// <summary>Here only the return type of DOJump: one tween whose value is the whole jump.</summary>
	public sealed class Sequence : Tween { }

	/// <summary>Stand-in for the yield that DOTween hands to coroutines: waits while the tween is alive and not complete.</summary>
	sealed class TweenWait : YieldInstruction
	{
		readonly Tween t;
		public TweenWait(Tween t) { this.t = t; }
		public override bool KeepWaiting { get { return !t.killed && !t.complete && t.target != null; } }
	}

	public static class DOTween
	{
		static readonly List<Tween> live = new List<Tween>();
		static bool hooked;

		internal static T Add<T>(T t, Object target, float duration) where T : Tween
		{
			if (!hooked)
			{
				hooked = true;
				EngineHost.FrameStarted += Update;
			}
			t.target = target;
			t.duration = duration;
			live.Add(t);
			return t;
		}

		static void Update()
		{
			foreach (Tween t in live.ToArray())
			{
				if (!t.Alive || t.paused) continue;
				t.Tick(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
			}
			live.RemoveAll(t => !t.Alive || t.paused);
		}

		/// <summary>Sends the tweens of this target back to their start values and pauses them. Returns how many.</summary>
		public static int Rewind(object targetOrId, bool includeDelay = true)
		{
			int n = 0;
			foreach (Tween t in live)
				if (t.Alive && !t.paused && ReferenceEquals(t.target, targetOrId)) { t.Rewind(); n++; }
			return n;
		}

		public static int RewindAll(bool includeDelay = true)
		{
			int n = 0;
			foreach (Tween t in live)
				if (t.Alive && !t.paused) { t.Rewind(); n++; }
			return n;
		}
	}
}

namespace DG.Tweening.Core
{
	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
	{
		internal TPlugOptions plugOptions;
	}
}

namespace DG.Tweening.Plugins.Options
{
	public struct VectorOptions { }
	public struct QuaternionOptions { }
	public struct PathOptions
	{
		public bool isClosedPath;
	}
}

namespace DG.Tweening.Plugins.Core.PathCore
{
	/// <summary>The waypoints of a DOPath tween; the start position is put in front when the tween starts.</summary>
	public class Path
	{
		internal PathType type;
		internal int resolution;
		internal Vector3[] wps;
		Vector3[] pts;
		float[] len;

		internal void Build(Vector3 start, bool closed)
		{
			List<Vector3> p = new List<Vector3> { start };
			p.AddRange(wps);
			if (closed) p.Add(start);
			List<Vector3> o = new List<Vector3> { p[0] };
			for (int i = 0; i < p.Count - 1; i++)
			{
				if (type != PathType.CatmullRom || resolution < 2) { o.Add(p[i + 1]); continue; }
				Vector3 a = i > 0 ? p[i - 1] : (closed ? p[p.Count - 2] : p[0]);
				Vector3 d = i + 2 < p.Count ? p[i + 2] : (closed ? p[1] : p[i + 1]);
				for (int k = 1; k <= resolution; k++)
					o.Add(CatmullRom(a, p[i], p[i + 1], d, (float)k / resolution));
			}
			pts = o.ToArray();
			len = new float[pts.Length];
			for (int i = 1; i < pts.Length; i++)
				len[i] = len[i - 1] + Dist(pts[i - 1], pts[i]);
		}

		static float Dist(Vector3 a, Vector3 b)
		{
			float x = b.x - a.x, y = b.y - a.y, z = b.z - a.z;
			return (float)System.Math.Sqrt(x * x + y * y + z * z);
		}

		static Vector3 CatmullRom(Vector3 a, Vector3 b, Vector3 c, Vector3 d, float t)
		{
			float t2 = t * t, t3 = t2 * t;
			return 0.5f * ((2f * b) + (c - a) * t + (2f * a - 5f * b + 4f * c - d) * t2 + (3f * b - a - 3f * c + d) * t3);
		}

		/// <summary>The point at fraction f of the path's length.</summary>
		internal Vector3 At(float f)
		{
			float total = len[len.Length - 1];
			if (total <= 0f || f <= 0f) return pts[0];
			if (f >= 1f) return pts[pts.Length - 1];
			float s = f * total;
			int i = 1;
			while (i < len.Length - 1 && len[i] < s) i++;
			float seg = len[i] - len[i - 1];
			float u = seg > 0f ? (s - len[i - 1]) / seg : 1f;
			return pts[i - 1] + (pts[i] - pts[i - 1]) * u;
		}
	}
}
