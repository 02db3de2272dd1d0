// Stand-in for Unity's remote-config service (UnityEngine.RemoteSettings): the values come from a flat JSON file the player loads.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class RemoteSettings
	{
		public delegate void UpdatedEventHandler();

		public static event UpdatedEventHandler Updated;

		static Dictionary<string, double> values = new Dictionary<string, double>();
		static bool pending;
		static int loadedFrame;

		// Host: reads {"key": number, ...}. Updated is then raised once, at the start of the second
		// frame after this (so scripts that subscribe in Start hear it), or at once by RaiseUpdated().
		public static void Load(string jsonPath)
		{
			values = JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(jsonPath));
			pending = true;
			loadedFrame = Time.frameCount;
			EngineHost.FrameStarted -= OnFrame;
			EngineHost.FrameStarted += OnFrame;
		}

		// Host: raises Updated now if a Load has not yet been announced.
		public static void RaiseUpdated()
		{
			if (!pending) return;
			pending = false;
			EngineHost.FrameStarted -= OnFrame;
			Updated?.Invoke();
		}

		static void OnFrame()
		{
			if (Time.frameCount >= loadedFrame + 2) RaiseUpdated();
		}

		public static int GetInt(string key)
		{
			double v;
			return values.TryGetValue(key, out v) ? (int)v : 0;
		}

		public static float GetFloat(string key)
		{
			double v;
			return values.TryGetValue(key, out v) ? (float)v : 0f;
		}
	}
}
