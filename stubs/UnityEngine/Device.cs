// Stand-in for the Unity engine: time, screen, input and device state that the host sets for each frame (not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Scripts read this state; SetButton and SetTouch record input, EndFrame ends one-frame
	/// presses and settles touches, and each Reset restores its class's start values.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		internal static void Reset() { deltaTime = 0f; time = 0f; frameCount = 0; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// The size here starts at a fixed 1280 by 720, not the device's screen size as in Unity.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		public static bool lockCursor;
		internal static void Reset() { width = 1280; height = 720; sleepTimeout = SleepTimeout.SystemSetting; lockCursor = false; }
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope { get; internal set; }
	}

	public class Gyroscope
	{
		public Quaternion attitude { get; internal set; } = Quaternion.identity;
		public bool enabled { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Tab = 9, Return = 13, Escape = 27, Space = 32, RightArrow = 275, LeftArrow = 276 }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static readonly Gyroscope gyro = new Gyroscope();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly bool[] held = new bool[3], pressed = new bool[3];
		static readonly List<Touch> touchList = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return pressed[button]; }
		/// <summary>
		/// An axis name with no value in axes reads 0 in this stub, while Unity throws an
		/// ArgumentException for an axis its input settings do not define.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		internal static void SetButton(int button, bool down)
		{
			if (down && !held[button]) pressed[button] = true;
			held[button] = down;
		}

		internal static void SetTouch(int fingerId, TouchPhase phase, Vector2 position)
		{
			int i = touchList.FindIndex(t => t.fingerId == fingerId);
			Touch touch = i >= 0 ? touchList[i] : new Touch { fingerId = fingerId, position = position };
			touch.deltaPosition = i >= 0 ? position - touch.position : Vector2.zero;
			touch.position = position;
			touch.phase = phase;
			if (i >= 0) touchList[i] = touch; else touchList.Add(touch);
		}

		/// <summary>After a frame: presses are over, ended touches go, the others stand still.</summary>
		internal static void EndFrame()
		{
			keysDown.Clear();
			for (int b = 0; b < 3; b++) pressed[b] = false;
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++)
			{
				Touch t = touchList[i];
				t.phase = TouchPhase.Stationary;
				t.deltaPosition = Vector2.zero;
				touchList[i] = t;
			}
		}

		internal static void Reset()
		{
			EndFrame();
			touchList.Clear();
			axes.Clear();
			for (int b = 0; b < 3; b++) held[b] = false;
			mousePosition = Vector3.zero;
			gyro.attitude = Quaternion.identity;
			SystemInfo.supportsGyroscope = false;
		}
	}
}
