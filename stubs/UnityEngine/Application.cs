// Stand-in for Unity's engine (UnityEngine): Application (URLs and quitting recorded), Debug (to stderr), Resources (text files from a folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		public static string identifier { get { return "com.game.shooter"; } }

		// Host: what the game asked for.
		public static List<string> OpenedURLs = new List<string>();
		public static bool QuitRequested;

		public static void OpenURL(string url) { OpenedURLs.Add(url); }
		public static void Quit() { QuitRequested = true; }

		internal static void Reset()
		{
			OpenedURLs.Clear();
			QuitRequested = false;
		}
	}

	public static class Debug
	{
		// Host: every logged line, as written.
		public static event Action<string> Logged;

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogException(Exception exception) { Write("Exception: " + exception); }

		static void Write(string line)
		{
			Console.Error.WriteLine(line);
			Logged?.Invoke(line);
		}
	}

	public static class Resources
	{
		// Host: the folder that holds the resource files.
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		// A TextAsset for path.xml, path.txt or path (as text), null if there is none.
		public static Object Load(string path)
		{
			foreach (string name in new[] { path + ".xml", path + ".txt", path })
			{
				string file = Path.Combine(Folder, name);
				if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(path) };
			}
			return null;
		}
	}
}
