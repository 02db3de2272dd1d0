// Stand-in for Unity's engine (UnityEngine): 2D colliders and bodies. A Rigidbody2D's velocity moves its object; overlapping
// enabled colliders (at least one with a Rigidbody2D) raise OnTriggerEnter2D / OnTriggerExit2D on the scripts of both objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }
		public Bounds bounds
		{
			get
			{
				Physics2DPass.Shape s = Physics2DPass.ShapeOf(this);
				// Only the width and height of the shape are passed here, while Unity's
				// Collider2D.bounds is also centred on the collider in world space.
				return new Bounds(new Vector3(s.maxX - s.minX, s.maxY - s.minY, 0f));
			}
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
	}

	// Gravity is not simulated: gravityScale is kept only.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public float gravityScale { get; set; } = 1f;
	}

	public class Rigidbody : Component
	{
		public Vector3 angularVelocity { get; set; }
	}

	internal static class Physics2DPass
	{
		// A collider in world space: a circle (centre, radius) or a turned box (centre, half sizes, x axis), with its bounding box.
		internal struct Shape
		{
			public Collider2D c;
			public Rigidbody2D body;
			public bool circle;
			public float cx, cy, r, hx, hy, ax, ay;
			public float minX, maxX, minY, maxY;
		}

		static readonly Dictionary<long, KeyValuePair<Collider2D, Collider2D>> contacts = new Dictionary<long, KeyValuePair<Collider2D, Collider2D>>();
		static readonly List<Shape> shapes = new List<Shape>();

		internal static void Clear() { contacts.Clear(); }

		internal static Rigidbody2D BodyOf(GameObject g)
		{
			for (Transform t = g.tr; (object)t != null; t = t.parentRaw)
				foreach (Component c in t.go.components)
					if (c is Rigidbody2D rb && !rb.destroyed) return rb;
			return null;
		}

		internal static Shape ShapeOf(Collider2D c)
		{
			Transform t = c.go.tr;
			Vector2 off = c.offset;
			Vector3 centre = t.TransformPoint(new Vector3(off.x, off.y, 0f));
			Vector3 s = t.lossyScale;
			var sh = new Shape { c = c, cx = centre.x, cy = centre.y, ax = 1f };
			float ex, ey;
			if (c is BoxCollider2D box)
			{
				Vector3 right = t.right;
				float len = (float)Math.Sqrt(right.x * right.x + right.y * right.y);
				if (len > 0f) { sh.ax = right.x / len; sh.ay = right.y / len; }
				sh.hx = box.size.x * Math.Abs(s.x) / 2f;
				sh.hy = box.size.y * Math.Abs(s.y) / 2f;
				ex = Math.Abs(sh.ax) * sh.hx + Math.Abs(sh.ay) * sh.hy;
				ey = Math.Abs(sh.ay) * sh.hx + Math.Abs(sh.ax) * sh.hy;
			}
			else
			{
				sh.circle = true;
				// Any collider that is neither a box nor a circle counts here as a point at its
				// centre; in Unity each collider type has its own shape.
				sh.r = c is CircleCollider2D circle ? circle.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)) : 0f;
				ex = ey = sh.r;
			}
			sh.minX = sh.cx - ex; sh.maxX = sh.cx + ex;
			sh.minY = sh.cy - ey; sh.maxY = sh.cy + ey;
			return sh;
		}

		// One physics step: bodies move, then the trigger contacts are brought up to date.
		internal static void Run(float dt)
		{
			foreach (Rigidbody2D rb in EngineHost.bodies)
			{
				if (rb.destroyed || !rb.go.activeCached) continue;
				Transform t = rb.go.tr;
				Vector2 v = rb.velocity;
				if (v.x != 0f || v.y != 0f)
				{
					Vector3 p = t.position;
					t.position = new Vector3(p.x + v.x * dt, p.y + v.y * dt, p.z);
				}
				if (rb.angularVelocity != 0f)
					t.rotation = Transform.Mul(Transform.AngleAxis(rb.angularVelocity * dt, new Vector3(0f, 0f, 1f)), t.rotation);
			}

			shapes.Clear();
			foreach (Collider2D c in EngineHost.colliders)
			{
				if (c.destroyed || !c.enabledRaw || !c.go.activeCached) continue;
				Shape sh = ShapeOf(c);
				sh.body = BodyOf(c.go);
				shapes.Add(sh);
			}
			shapes.Sort((a, b) => a.minX.CompareTo(b.minX));

			var now = new HashSet<long>();
			var enters = new List<KeyValuePair<Collider2D, Collider2D>>();
			for (int i = 0; i < shapes.Count; i++)
			{
				Shape a = shapes[i];
				for (int j = i + 1; j < shapes.Count && shapes[j].minX <= a.maxX; j++)
				{
					Shape b = shapes[j];
					if (a.maxY < b.minY || b.maxY < a.minY) continue;
					if ((object)a.body == (object)b.body) continue;
					// Every overlap counts as a trigger in this stub: colliders are never pushed
					// apart, and no OnCollisionEnter2D is sent, while Unity separates non-trigger
					// colliders and sends collision messages.
					if (!Overlap(a, b)) continue;
					long key = Key(a.c, b.c);
					now.Add(key);
					if (!contacts.ContainsKey(key)) enters.Add(new KeyValuePair<Collider2D, Collider2D>(a.c, b.c));
				}
			}

			var exits = new List<long>();
			foreach (long key in contacts.Keys)
				if (!now.Contains(key)) exits.Add(key);
			foreach (long key in exits)
			{
				if (!contacts.TryGetValue(key, out KeyValuePair<Collider2D, Collider2D> pair)) continue;
				contacts.Remove(key);
				Notify(pair.Key, pair.Value, false);
				Notify(pair.Value, pair.Key, false);
			}
			foreach (KeyValuePair<Collider2D, Collider2D> pair in enters)
			{
				if (!Live(pair.Key) || !Live(pair.Value)) continue;
				contacts[Key(pair.Key, pair.Value)] = pair;
				Notify(pair.Key, pair.Value, true);
				Notify(pair.Value, pair.Key, true);
			}
		}

		// A collider turned off (disabled, deactivated, destroyed) leaves its contacts at once, with OnTriggerExit2D.
		internal static void Drop(GameObject g)
		{
			if (contacts.Count == 0) return;
			for (int i = 0; i < g.components.Count; i++)
				if (g.components[i] is Collider2D c) Drop(c);
		}

		internal static void Drop(Collider2D c)
		{
			var gone = new List<long>();
			foreach (KeyValuePair<long, KeyValuePair<Collider2D, Collider2D>> kv in contacts)
				if ((object)kv.Value.Key == c || (object)kv.Value.Value == c) gone.Add(kv.Key);
			foreach (long key in gone)
			{
				if (!contacts.TryGetValue(key, out KeyValuePair<Collider2D, Collider2D> pair)) continue;
				contacts.Remove(key);
				Notify(pair.Key, pair.Value, false);
				Notify(pair.Value, pair.Key, false);
			}
		}

		static bool Live(Collider2D c) { return !c.destroyed && c.enabledRaw && c.go.activeCached; }

		static long Key(Collider2D a, Collider2D b)
		{
			long x = a.id, y = b.id;
			return x < y ? (x << 32) | (uint)y : (y << 32) | (uint)x;
		}

		static bool Overlap(Shape a, Shape b)
		{
			float dx = b.cx - a.cx, dy = b.cy - a.cy;
			if (a.circle && b.circle) return dx * dx + dy * dy <= (a.r + b.r) * (a.r + b.r);
			if (a.circle) return CircleBox(a, b);
			if (b.circle) return CircleBox(b, a);
			return !(Separated(a, b, a.ax, a.ay, dx, dy) || Separated(a, b, -a.ay, a.ax, dx, dy)
				|| Separated(a, b, b.ax, b.ay, dx, dy) || Separated(a, b, -b.ay, b.ax, dx, dy));
		}

		static bool CircleBox(Shape c, Shape b)
		{
			float dx = c.cx - b.cx, dy = c.cy - b.cy;
			float lx = dx * b.ax + dy * b.ay, ly = -dx * b.ay + dy * b.ax;
			float qx = Math.Max(-b.hx, Math.Min(b.hx, lx)), qy = Math.Max(-b.hy, Math.Min(b.hy, ly));
			return (lx - qx) * (lx - qx) + (ly - qy) * (ly - qy) <= c.r * c.r;
		}

		// Separating-axis test of two turned boxes along (ux, uy).
		static bool Separated(Shape a, Shape b, float ux, float uy, float dx, float dy)
		{
			float ra = a.hx * Math.Abs(a.ax * ux + a.ay * uy) + a.hy * Math.Abs(-a.ay * ux + a.ax * uy);
			float rb = b.hx * Math.Abs(b.ax * ux + b.ay * uy) + b.hy * Math.Abs(-b.ay * ux + b.ax * uy);
			return Math.Abs(dx * ux + dy * uy) > ra + rb;
		}

		// Trigger messages go to every script (enabled or not) on the collider's object and on its body's object.
		static void Notify(Collider2D self, Collider2D other, bool enter)
		{
			GameObject g = self.go;
			SendTo(g, other, enter);
			Rigidbody2D body = g.destroyed ? null : BodyOf(g);
			if ((object)body != null && (object)body.go != (object)g) SendTo(body.go, other, enter);
		}

		static void SendTo(GameObject g, Collider2D other, bool enter)
		{
			if (g.destroyed || (enter && !g.activeCached)) return;
			var args = new object[] { other };
			for (int i = 0; i < g.components.Count; i++)
				if (g.components[i] is MonoBehaviour mb && !mb.destroyed)
					EngineHost.Send(mb, enter ? mb.info.OnTriggerEnter2D : mb.info.OnTriggerExit2D, args);
		}
	}
}
