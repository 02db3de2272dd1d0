// Stand-in for DOTween (DG.Tweening): the shortcut, settings and control extension methods that the scripts call.
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>
		/// Seeded with a fixed number, so the shake offsets come out the same on every run, unlike
		/// DOTween, which draws its shakes from Unity's Random.
		/// </summary>
		static readonly System.Random rnd = new System.Random(1);

		static Vector3 Lerp(Vector3 a, Vector3 b, float f) { return a + (b - a) * f; }

		static Vector3 Snap(Vector3 v, bool snapping)
		{
			return snapping ? new Vector3((float)System.Math.Round(v.x), (float)System.Math.Round(v.y), (float)System.Math.Round(v.z)) : v;
		}

		static float Snap(float v, bool snapping) { return snapping ? (float)System.Math.Round(v) : v; }

		static float Lerp(float a, float b, float f) { return a + (b - a) * f; }

		static TweenerCore<Vector3, Vector3, VectorOptions> Vector(Transform target, float duration)
		{
			return DOTween.Add(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			var t = Vector(target, duration);
			Vector3 from = Vector3.zero;
			t.begin = () => from = target.position;
			t.apply = f => target.position = Snap(Lerp(from, endValue, f), snapping);
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			var t = Vector(target, duration);
			float from = 0f;
			t.begin = () => from = target.position.x;
			t.apply = f => { Vector3 p = target.position; p.x = Snap(Lerp(from, endValue, f), snapping); target.position = p; };
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			var t = Vector(target, duration);
			float from = 0f;
			t.begin = () => from = target.position.y;
			t.apply = f => { Vector3 p = target.position; p.y = Snap(Lerp(from, endValue, f), snapping); target.position = p; };
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			var t = Vector(target, duration);
			float from = 0f;
			t.begin = () => from = target.localPosition.x;
			t.apply = f => { Vector3 p = target.localPosition; p.x = Snap(Lerp(from, endValue, f), snapping); target.localPosition = p; };
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
		{
			var t = Vector(target, duration);
			Vector3 from = Vector3.zero;
			t.begin = () => from = target.localScale;
			t.apply = f => target.localScale = Lerp(from, endValue, f);
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		/// <summary>Turns to the given world euler angles, each axis the short way round.</summary>
		public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			var t = DOTween.Add(new TweenerCore<Quaternion, Vector3, QuaternionOptions>(), target, duration);
			Vector3 from = Vector3.zero, by = Vector3.zero;
			t.begin = () =>
			{
				from = target.eulerAngles;
				by = new Vector3(Short(endValue.x - from.x), Short(endValue.y - from.y), Short(endValue.z - from.z));
			};
			t.apply = f => target.eulerAngles = from + by * f;
			return t;
		}

		static float Short(float d)
		{
			d %= 360f;
			if (d > 180f) d -= 360f;
			if (d < -180f) d += 360f;
			return d;
		}

		/// <summary>Goes from the position at start through the waypoints in order, at even speed along the path.</summary>
		public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
		{
			var t = DOTween.Add(new TweenerCore<Vector3, Path, PathOptions>(), target, duration);
			Path p = new Path { type = pathType, resolution = resolution, wps = (Vector3[])path.Clone() };
			t.begin = () => p.Build(target.position, t.plugOptions.isClosedPath);
			t.apply = f => target.position = p.At(f);
			return t;
		}

		/// <summary>Moves to endValue in numJumps arcs that rise jumpPower above the straight line.</summary>
		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			var t = DOTween.Add(new Sequence(), target, duration);
			Vector3 from = Vector3.zero;
			int n = numJumps < 1 ? 1 : numJumps;
			t.begin = () => from = target.position;
			t.apply = f =>
			{
				float u = f * n - (float)System.Math.Floor(f * n);
				if (f >= 1f) u = 0f;
				Vector3 p = Lerp(from, endValue, f);
				p.y += 4f * jumpPower * u * (1f - u);
				target.position = Snap(p, snapping);
			};
			return t;
		}

		/// <summary>Shakes x and y randomly around the start position (weaker towards the end with fadeOut), and ends there.</summary>
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
		{
			var t = Vector(target, duration);
			Vector3 from = Vector3.zero;
			t.begin = () => from = target.position;
			t.apply = f =>
			{
				if (f <= 0f || f >= 1f) { target.position = from; return; }
				float s = strength * (fadeOut ? 1f - f : 1f);
				// The vibrato and randomness arguments are ignored in this stub, which picks a
				// fresh random offset every frame; in DOTween, vibrato sets how many shakes happen
				// and randomness how far each shake's direction may turn from the last.
				Vector3 d = new Vector3((float)(rnd.NextDouble() * 2 - 1) * s, (float)(rnd.NextDouble() * 2 - 1) * s, 0f);
				target.position = Snap(from + d, snapping);
			};
			return t;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.delay = delay;
			if (!t.started) t.delayLeft = delay;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		/// <summary>Plays loops times in all; -1 (any negative) loops forever.</summary>
		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			t.loops = loops < 0 ? -1 : loops == 0 ? 1 : loops;
			return t;
		}

		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loopType = loopType;
			return t.SetLoops(loops);
		}

		/// <summary>true: runs on unscaled time, so it moves while Time.timeScale is 0.</summary>
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			t.unscaled = isIndependentUpdate;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
		{
			t.plugOptions.isClosedPath = closePath;
			return t;
		}
	}

	public static class TweenExtensions
	{
		/// <summary>Stops the tween; with complete it first jumps to the end and fires OnComplete.</summary>
		public static void Kill(this Tween t, bool complete = false)
		{
			if (complete && t.Alive)
			{
				if (!t.started) t.Begin();
				t.Finish();
			}
			t.killed = true;
		}

		public static YieldInstruction WaitForCompletion(this Tween t)
		{
			return new TweenWait(t);
		}
	}
}
