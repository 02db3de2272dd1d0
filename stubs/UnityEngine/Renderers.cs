// Stand-in for Unity's engine (UnityEngine): renderers, Material, Animator and Camera. There is no drawing; they keep their state.
using System;

namespace UnityEngine
{
	public class Material : Object
	{
		public Material() { name = "Material"; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public Material material
		{
			get { if ((object)mat == null) mat = new Material(); return mat; }
			set { mat = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[2];

		public int positionCount
		{
			get { return points.Length; }
			set { Array.Resize(ref points, Math.Max(0, value)); }
		}
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public void SetWidth(float start, float end) { }
	}

	public class TrailRenderer : Renderer { }

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
	}

	// An orthographic camera: the screen maps onto 2*orthographicSize world units of height, centred on the camera.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		static Camera last;
		public static Camera main
		{
			get
			{
				if ((object)last != null && !last.destroyed && last.enabledRaw && last.go.activeCached && last.go.tag == "MainCamera") return last;
				last = null;
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if ((object)c != null && c.enabled) return last = c;
				}
				return null;
			}
		}

		float WorldHeight { get { return 2f * orthographicSize; } }
		float WorldWidth { get { return WorldHeight * Screen.width / Screen.height; } }

		// Screen pixels to world units; z is kept from the input.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x / Screen.width - 0.5f) * WorldWidth,
				c.y + (position.y / Screen.height - 0.5f) * WorldHeight, position.z);
		}
	}
}
