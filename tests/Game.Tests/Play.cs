using System.Text;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Drives the player's scene the way a user does: a fresh install (saved data in memory), then typed commands.
public static class Play
{
	public static void Fresh(bool prototype = false)
	{
		Random.InitState(1);
		PlayerPrefs.FilePath = null;
		Facebook.Unity.FB.Reset();
		GameSparks.Core.GameSparksServer.Reset();
		Store.SetPaidForTest(false);
		AndNotify.NotificationSetup.AllScheduled.Clear();
		if (prototype) Scene.BuildPrototype(); else Scene.Build();
	}

	// A fresh install launched on a saved-data file holding these values; Scene.Build() relaunches on the same file.
	// Disposing it (using) deletes the file.
	public static System.IDisposable OnSavedData(params (string key, int value)[] ints)
	{
		var saved = new SavedData();
		try
		{
			Fresh();
			PlayerPrefs.FilePath = saved.file;
			foreach (var (k, v) in ints)
				PlayerPrefs.SetInt(k, v);
			Scene.Build();
			return saved;
		}
		catch { saved.Dispose(); throw; }
	}

	class SavedData : System.IDisposable
	{
		public readonly string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "play-" + System.Guid.NewGuid() + ".json");

		public void Dispose()
		{
			PlayerPrefs.FilePath = null;
			System.IO.File.Delete(file);
		}
	}

	// Runs command lines; returns everything they printed.
	public static string Do(params string[] lines)
	{
		var sb = new StringBuilder();
		foreach (string l in lines) sb.AppendLine(Commands.Run(l));
		return sb.ToString();
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	public static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }
}
