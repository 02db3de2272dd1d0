using System.Text;
using UnityEngine;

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

	// A fresh install launched on a saved-data file holding what set writes, then body; the file is gone afterwards.
	public static void OnSavedData(System.Action set, System.Action body)
	{
		string file = System.IO.Path.GetTempFileName();
		System.IO.File.Delete(file);
		try
		{
			Fresh();
			PlayerPrefs.FilePath = file;
			set();
			Scene.Build();
			body();
		}
		finally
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
