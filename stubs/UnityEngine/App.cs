// Stand-in for the Unity engine: level loads, URLs, saved preferences, resources and the log (not Unity's code).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction { }

	public static class Application
	{
		/// <summary>The level is built at the end of this frame; every object not kept goes.</summary>
		public static void LoadLevel(string name) { EngineHost.RequestLevel(name); }
		public static AsyncOperation LoadLevelAsync(string name) { EngineHost.RequestLevel(name); return new AsyncOperation(); }
		public static void OpenURL(string url) { EngineHost.OpenedUrls.Add(url); EngineHost.Print("Open URL: " + url); }
		public static void Quit() { EngineHost.QuitRequested = true; EngineHost.Print("Application quit"); }
	}

	/// <summary>Saved preferences, kept in the file EngineHost.PrefsFile names (one key, a tab and its value a line).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null && loadedFrom == EngineHost.PrefsFile) return values;
				values = new Dictionary<string, string>();
				loadedFrom = EngineHost.PrefsFile;
				if (File.Exists(loadedFrom))
					foreach (string line in File.ReadAllLines(loadedFrom))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in values) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(loadedFrom, lines);
			EngineHost.Print("PlayerPrefs " + key + " = " + value);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		}
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		/// <summary>Reads the file again on the next call (after the host names another file).</summary>
		internal static void Forget() { values = null; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return EngineHost.LoadResource(path); }
		public static T Load<T>(string path) where T : Object { return EngineHost.LoadResource(path) as T; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { EngineHost.Print("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
