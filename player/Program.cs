// The stand-in for the Unity player: sets up the game's scene (or, with "prototype", the prototype's) and runs it at
// 1/60 s a frame, taking one command a line from standard input ("--prefs PATH" chooses the saved-data file).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		bool prototype = false;
		string prefs = "player-prefs.json";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "prototype")
				prototype = true;
			else if (args[i] == "--prefs" && i + 1 < args.Length)
				prefs = args[++i];
		}
		PlayerPrefs.FilePath = Path.GetFullPath(prefs);
		if (prototype)
			Scene.BuildPrototype();
		else
			Scene.Build();
		string line;
		while (!Commands.Quit && (line = Console.ReadLine()) != null)
		{
			string output = Commands.Run(line);
			if (output.Length > 0)
				Console.WriteLine(output);
		}
		return 0;
	}
}
