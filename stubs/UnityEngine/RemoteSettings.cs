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

		static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
		static bool pending;
		static int loadedFrame;

		// Host: reads {"key": number or text, ...}. Updated is then raised once, at the start of the second
		// frame after this (so scripts that subscribe in Start hear it), or at once by RaiseUpdated().
		public static void Load(string jsonPath)
		{
			values = new Dictionary<string, JsonElement>();
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(jsonPath)))
				foreach (JsonProperty p in doc.RootElement.EnumerateObject())
					values[p.Name] = p.Value.Clone();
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

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			JsonElement v;
			if (!values.TryGetValue(key, out v) || v.ValueKind != JsonValueKind.Number) return defaultValue;
			int i;
			return v.TryGetInt32(out i) ? i : (int)v.GetDouble();
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static float GetFloat(string key, float defaultValue)
		{
			JsonElement v;
			if (!values.TryGetValue(key, out v) || v.ValueKind != JsonValueKind.Number) return defaultValue;
			return (float)v.GetDouble();
		}

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			JsonElement v;
			if (!values.TryGetValue(key, out v)) return defaultValue;
			return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
		}
	}
}
