// The host: does Unity's part for the game's scripts. Starts a level, then runs typed commands from standard input.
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
		if (level == null)
		{
			Console.WriteLine("usage: dotnet run --project host -- <Level> [--prefs FILE] [--seed N]; levels: " + string.Join(", ", Levels.Names));
			return 1;
		}
		Levels.Start(level);
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "exit") break;
			Commands.Run(line);
		}
		return 0;
	}
}
