// Test helper: starts a level of the host with fresh saved preferences and runs typed commands, as a player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	/// <summary>Starts the level as a new phone would (empty prefs, fixed seed); prefs given as "key=value".</summary>
	public static void Start(string level, params string[] prefs) { Start(null, level, prefs); }

	/// <summary>The same, with `setup` run on the fresh game before the level loads: the phone's state (commands), or the game's statics as an earlier level would leave them.</summary>
	public static void Start(Action setup, string level, params string[] prefs)
	{
		EngineHost.Output = line => { };
		EngineHost.PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		File.WriteAllLines(EngineHost.PrefsFile, prefs.Select(p => p.Replace('=', '\t')));
		EngineHost.Seed(1);
		FreshStatics();
		Levels.Start(null);
		setup?.Invoke();
		EngineHost.LoadLevel(level);
	}

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>Notes the game's statics before any test runs.</summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void NoteFirstStatics() { FreshStatics(); }

	/// <summary>Puts the game's static fields back to what they held before the first test, as a new process would.</summary>
	static void FreshStatics()
	{
		IEnumerable<FieldInfo> fields = typeof(GameController).Assembly.GetTypes()
			.Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (FieldInfo f in fields) firstValues[f] = Copy(f.GetValue(null));
		}
		foreach (KeyValuePair<FieldInfo, object> p in firstValues) p.Key.SetValue(null, Copy(p.Value));
	}

	static object Copy(object value)
	{
		if (value is Array a) return a.Clone();
		Type t = value == null ? null : value.GetType();
		if (!(value is ICollection) || !t.IsGenericType) return value;
		return t.GetConstructors().First(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsGenericType
			&& c.GetParameters()[0].ParameterType.IsAssignableFrom(t)).Invoke(new[] { value });
	}

	public static void Do(params string[] commands) { foreach (string c in commands) Commands.Run(c); }

	/// <summary>True when a screen line so far holds the text.</summary>
	public static bool Saw(string text) { return EngineHost.Lines.Any(l => l.Contains(text)); }

	public static void AssertSaw(string text) { Assert.True(Saw(text), "not on the screen: " + text + "\n" + string.Join("\n", EngineHost.Lines.TakeLast(40))); }
	public static void AssertNotSaw(string text) { Assert.False(Saw(text), "on the screen: " + text); }

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	public static T Find<T>(string name) where T : Component { return EngineHost.Find(name).GetComponent<T>(); }
}
