// Stand-in for Unity's engine (UnityEngine): Input (one finger and the mouse, set by the player before a frame), Touch, TouchPhase, Screen.
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// A state set between frames shows in the next frame (Time.frameCount + 1): a Began or Moved touch
	// is Stationary after that frame, an Ended one is gone; mouse Down/Up hold for that frame only.
	public static class Input
	{
		static bool touching;
		static Touch touch;
		static int touchFrame;
		static Vector3 mouse;
		static bool mouseDown;
		static int downFrame = -1, upFrame = -1;

		public static int touchCount
		{
			get
			{
				if (!touching) return 0;
				if (touch.phase == TouchPhase.Ended && Time.frameCount > touchFrame) return 0;
				return 1;
			}
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touchCount) throw new System.ArgumentException("Index out of bounds.");
			Touch t = touch;
			if ((t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved) && Time.frameCount > touchFrame)
				t.phase = TouchPhase.Stationary;
			return t;
		}

		public static Vector3 mousePosition { get { return mouse; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && Time.frameCount == downFrame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Time.frameCount == upFrame; }

		// Host: the one finger, as it is in the next frame.
		public static void SetTouch(Vector2 position, TouchPhase phase)
		{
			touch = new Touch { position = position, phase = phase };
			touching = true;
			touchFrame = Time.frameCount + 1;
		}

		// Host: the mouse (button 0) as it is in the next frame.
		public static void SetMouse(Vector3 position, bool down)
		{
			mouse = position;
			if (down == mouseDown) return;
			mouseDown = down;
			if (down) downFrame = Time.frameCount + 1;
			else upFrame = Time.frameCount + 1;
		}

		internal static void Reset()
		{
			touching = false;
			touch = new Touch();
			mouse = Vector3.zero;
			mouseDown = false;
			downFrame = upFrame = -1;
		}
	}

	public static class Screen
	{
		static int w = 1080, h = 1920;

		public static int width { get { return w; } }
		public static int height { get { return h; } }

		// Host: the device's screen in pixels.
		public static void SetSize(int width, int height) { w = width; h = height; }
	}
}
