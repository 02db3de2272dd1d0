// Stand-in for Unity's engine (UnityEngine): PlayerPrefs, kept in memory and, once the player sets FilePath, in a JSON file written on every change.
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store = new Store();
		static string filePath;

		// Host: the file the values live in; setting it loads that file (empty if there is none). Null: memory only.
		public static string FilePath
		{
			get { return filePath; }
			set { filePath = value; Reload(); }
		}

		// Host: reads the file again (with no file, starts empty).
		internal static void Reload()
		{
			store = new Store();
			if (filePath != null && File.Exists(filePath))
				store = JsonSerializer.Deserialize<Store>(File.ReadAllText(filePath)) ?? new Store();
		}

		public static void Save()
		{
			if (filePath == null) return;
			string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
			Directory.CreateDirectory(dir);
			File.WriteAllText(filePath, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
		}

		public static bool HasKey(string key)
		{
			return store.Ints.ContainsKey(key) || store.Floats.ContainsKey(key) || store.Strings.ContainsKey(key);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return store.Ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return store.Strings.TryGetValue(key, out v) ? v : defaultValue; }

		public static void SetInt(string key, int value)
		{
			int old;
			if (store.Ints.TryGetValue(key, out old) && old == value) return;
			Remove(key);
			store.Ints[key] = value;
			Save();
		}

		public static void SetFloat(string key, float value)
		{
			float old;
			if (store.Floats.TryGetValue(key, out old) && old == value) return;
			Remove(key);
			store.Floats[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			string old;
			if (store.Strings.TryGetValue(key, out old) && old == value) return;
			Remove(key);
			store.Strings[key] = value ?? "";
			Save();
		}

		public static void DeleteKey(string key)
		{
			if (Remove(key)) Save();
		}

		public static void DeleteAll()
		{
			store = new Store();
			Save();
		}

		// Host: every key with its value, sorted by key (for the player's "prefs").
		public static IEnumerable<KeyValuePair<string, object>> All()
		{
			var all = new SortedDictionary<string, object>(System.StringComparer.Ordinal);
			foreach (var kv in store.Ints) all[kv.Key] = kv.Value;
			foreach (var kv in store.Floats) all[kv.Key] = kv.Value;
			foreach (var kv in store.Strings) all[kv.Key] = kv.Value;
			return all;
		}

		static bool Remove(string key)
		{
			bool a = store.Ints.Remove(key), b = store.Floats.Remove(key), c = store.Strings.Remove(key);
			return a || b || c;
		}
	}
}
