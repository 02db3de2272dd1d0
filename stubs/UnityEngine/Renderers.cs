// Stand-in for Unity's engine (UnityEngine): renderers, Material, ParticleSystem, Animator and Camera. There is no drawing; they keep their state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

		public Material() { name = "Material"; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Material sharedMaterial { get { return mat; } set { mat = value; } }
		public Material material
		{
			get { if ((object)mat == null) mat = new Material(); return mat; }
			set { mat = value; }
		}
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}

	public class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[2];
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public bool useWorldSpace { get; set; } = true;

		public int positionCount
		{
			get { return points.Length; }
			set { Array.Resize(ref points, Math.Max(0, value)); }
		}
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public Vector3 GetPosition(int index) { return points[index]; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public void Clear() { }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Stop(bool withChildren) { isPlaying = false; }
	}

	// Keeps the parameters set on it and the last state asked to play.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public string state { get; private set; }
		public float speed { get; set; } = 1f;

		public void SetBool(string name, bool value) { values[name] = value; }
		public bool GetBool(string name) { return values.TryGetValue(name, out object v) && v is bool b && b; }
		public void SetTrigger(string name) { values[name] = true; }
		public void ResetTrigger(string name) { values.Remove(name); }
		public void SetInteger(string name, int value) { values[name] = value; }
		public int GetInteger(string name) { return values.TryGetValue(name, out object v) && v is int i ? i : 0; }
		public void SetFloat(string name, float value) { values[name] = value; }
		public float GetFloat(string name) { return values.TryGetValue(name, out object v) && v is float f ? f : 0f; }
		public void Play(string stateName) { state = stateName; }
	}

	// An orthographic camera: the screen maps onto 2*orthographicSize world units of height, centred on the camera.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; } = true;
		public Color backgroundColor { get; set; }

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

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(((position.x - c.x) / WorldWidth + 0.5f) * Screen.width,
				((position.y - c.y) / WorldHeight + 0.5f) * Screen.height, position.z - c.z);
		}
	}
}
