// The host's level table: every [Level] method of the Levels classes builds that level's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[AttributeUsage(AttributeTargets.Method)]
public class LevelAttribute : Attribute
{
	public readonly string name;
	public LevelAttribute(string name) { this.name = name; }
}

public static partial class Levels
{
	static Dictionary<string, MethodInfo> table;

	static Dictionary<string, MethodInfo> Table
	{
		get
		{
			if (table == null)
				table = typeof(Levels).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.GetCustomAttribute<LevelAttribute>() != null)
					.ToDictionary(m => m.GetCustomAttribute<LevelAttribute>().name);
			return table;
		}
	}

	public static IEnumerable<string> Names { get { return Table.Keys.OrderBy(n => n); } }

	static Action Builder(string name)
	{
		if (!Table.TryGetValue(name, out MethodInfo builder)) return null;
		return () => builder.Invoke(null, null);
	}

	/// <summary>A fresh start of the game (the prefs file and seed stay as set), at that level if one is named.</summary>
	public static void Start(string level)
	{
		EngineHost.Reset();
		GooglePlayGames.PlayGamesPlatform.Reset();
		AndroidDevice.Reset();
		EngineHost.Levels = Builder;
		if (level != null) EngineHost.LoadLevel(level);
	}
}
