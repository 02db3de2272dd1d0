// Stand-in for Unity's engine (UnityEngine): Transform (place, turn and size relative to the parent; world values through the parent chain) and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 lp;
		internal Quaternion lr = new Quaternion(0f, 0f, 0f, 1f);
		internal Vector3 ls = new Vector3(1f, 1f, 1f);
		internal Transform parentRaw;
		internal readonly List<Transform> children = new List<Transform>();

		protected Transform() { }

		public Vector3 localPosition { get { Alive(); return lp; } set { Alive(); lp = value; } }
		public Quaternion localRotation { get { Alive(); return lr; } set { Alive(); lr = value; } }
		public Vector3 localScale { get { Alive(); return ls; } set { Alive(); ls = value; } }

		public Vector3 position
		{
			get { Alive(); return (object)parentRaw == null ? lp : parentRaw.TransformPoint(lp); }
			set { Alive(); lp = (object)parentRaw == null ? value : parentRaw.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get
			{
				Alive();
				Quaternion q = lr;
				for (Transform t = parentRaw; (object)t != null; t = t.parentRaw) q = Mul(t.lr, q);
				return q;
			}
			set { Alive(); lr = (object)parentRaw == null ? value : Mul(Inverse(parentRaw.rotation), value); }
		}
		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		public Vector3 lossyScale
		{
			get
			{
				Alive();
				Vector3 s = ls;
				for (Transform t = parentRaw; (object)t != null; t = t.parentRaw) s = Scale(t.ls, s);
				return s;
			}
		}
		public Vector3 right { get { return RotateVec(rotation, new Vector3(1f, 0f, 0f)); } }
		public Vector3 up { get { return RotateVec(rotation, new Vector3(0f, 1f, 0f)); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			for (Transform t = this; (object)t != null; t = t.parentRaw) p = Add(t.lp, RotateVec(t.lr, Scale(t.ls, p)));
			return p;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if ((object)parentRaw != null) p = parentRaw.InverseTransformPoint(p);
			return DivScale(RotateVec(Inverse(lr), new Vector3(p.x - lp.x, p.y - lp.y, p.z - lp.z)), ls);
		}

		// ---- hierarchy ----

		public Transform parent { get { Alive(); return parentRaw; } set { SetParent(value, true); } }
		/// <summary>
		/// root and childCount read a destroyed transform without error in this stub, while in
		/// Unity such an access throws.
		/// </summary>
		public Transform root { get { Transform t = this; while ((object)t.parentRaw != null) t = t.parentRaw; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index)
		{
			// An out-of-range index throws IndexOutOfRangeException in this stub, where Unity
			// throws UnityException with the same message.
			if (index < 0 || index >= children.Count) throw new IndexOutOfRangeException("Transform child out of bounds");
			return children[index];
		}

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Alive();
			if ((object)p == (object)parentRaw) return;
			for (Transform t = p; (object)t != null; t = t.parentRaw)
				if ((object)t == this) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			SetParentRaw(p);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				ls = (object)p == null ? ws : DivScale(ws, p.lossyScale);
			}
			EngineHost.RefreshActive(go);
		}
		internal void SetParentRaw(Transform p)
		{
			if ((object)parentRaw != null) parentRaw.children.Remove(this);
			parentRaw = p;
			if ((object)p != null) p.children.Add(this);
		}

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.go.name == part) { next = c; break; }
				if ((object)next == null) return null;
				t = next;
			}
			return t;
		}

		public void SetSiblingIndex(int index)
		{
			if ((object)parentRaw == null) return;
			parentRaw.children.Remove(this);
			parentRaw.children.Insert(Math.Max(0, Math.Min(index, parentRaw.children.Count)), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		// Like Unity's, the enumerator walks the live child list by index.
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < children.Count; i++) yield return children[i];
		}

		// ---- movement ----

		public void Translate(Vector3 translation) { position = Add(position, RotateVec(rotation, translation)); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = Mul(lr, Quaternion.Euler(xAngle, yAngle, zAngle)); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = AngleAxis(angle, axis);
			Vector3 d = RotateVec(q, new Vector3(position.x - point.x, position.y - point.y, position.z - point.z));
			position = Add(point, d);
			rotation = Mul(q, rotation);
		}

		// ---- math kept here so the engine core needs only the fields of Vector3 and Quaternion ----

		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		internal static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n <= 0f) return new Quaternion(0f, 0f, 0f, 1f);
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}
		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			if (len <= 0f) return new Quaternion(0f, 0f, 0f, 1f);
			double half = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(half) / len;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}
		internal static Vector3 RotateVec(Quaternion q, Vector3 v)
		{
			if (q.x == 0f && q.y == 0f && q.z == 0f) return v;
			float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2, xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
		}
		internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal static Vector3 DivScale(Vector3 a, Vector3 s)
		{
			return new Vector3(s.x == 0f ? 0f : a.x / s.x, s.y == 0f ? 0f : a.y / s.y, s.z == 0f ? 0f : a.z / s.z);
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		RectTransform() { }
	}
}
