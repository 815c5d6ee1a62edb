// The host: does Unity's part for the game's scripts. Starts a level (or none, for commands that set the phone up first), then runs typed commands from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string level = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length) EngineHost.PrefsFile = args[++i];
			else if (args[i] == "--seed" && i + 1 < args.Length) EngineHost.Seed(int.Parse(args[++i]));
			else level = args[i];
		}
		Levels.Start(level);
		if (level == null)
			Console.WriteLine("usage: dotnet run --project host -- [Level] [--prefs FILE] [--seed N]; levels: " + string.Join(", ", Levels.Names)
				+ "\nNo level yet: set the phone up (gyro, signin, prefs...), then type level NAME.");
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "exit") break;
			Commands.Run(line);
		}
		return 0;
	}
}
