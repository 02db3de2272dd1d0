// Stand-in for Unity's engine (UnityEngine): Time, the player's clock (advanced by EngineHost.Step).
namespace UnityEngine
{
	/// <summary>
	/// Clock the host advances; Reset zeroes time, deltas and frameCount and sets timeScale back to
	/// 1.
	/// </summary>
	public static class Time
	{
		internal static double now;
		static float scale = 1f;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}

		internal static void Reset()
		{
			now = 0;
			scale = 1f;
			deltaTime = unscaledDeltaTime = 0f;
			frameCount = 0;
		}
	}
}
