// Stand-in for the Unity engine: the player loop (messages, Invoke, coroutines, destroys, level loads) and the screen lines (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's side that only the host calls:
	/// Output, Lines, Levels, PrefsFile, Reset(), Seed(int), Step(), Run(seconds), LoadLevel(name),
	/// BuildLevel(action), MakeAsset(go), RegisterResource(name, asset), Find(name),
	/// SetMouse(x, y), MouseButton(button, down), SetAxis(name, value), PressKey(key),
	/// Touch(id, phase, x, y), SetGyroscope(present, attitude), QuitRequested, OpenedUrls;
	/// and NextFrame(action), which the plugin stand-ins call.
	/// </summary>
	public static class EngineHost
	{
		public const float FrameStep = 1f / 30f;
		/// <summary>Where the screen lines go (the console unless a test takes them).</summary>
		public static Action<string> Output = line => Console.WriteLine(line);
		/// <summary>Every screen line of this run, for tests.</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>The builder of the named level's objects; null when the table has no such level.</summary>
		public static Func<string, Action> Levels = name => null;
		public static string PrefsFile = "playerprefs.txt";
		public static bool QuitRequested;
		public static readonly List<string> OpenedUrls = new List<string>();

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Action> nextFrame = new List<Action>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static int buildDepth, created;
		static string pendingLevel;
		internal static double clock;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
			public float repeat;
		}

		public static void Print(string line)
		{
			Lines.Add(line);
			Output(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0,7:0.00}] {1}", Time.time, line));
		}

		/// <summary>Forgets the whole scene and every engine state, as a fresh start of the game.</summary>
		public static void Reset()
		{
			objects.Clear(); pendingAwake.Clear(); pendingDestroy.Clear(); invokes.Clear(); coroutines.Clear(); nextFrame.Clear();
			resources.Clear(); Lines.Clear(); OpenedUrls.Clear();
			buildDepth = 0; pendingLevel = null; clock = 0; QuitRequested = false;
			Time.Reset(); Input.Reset(); Screen.Reset(); PlayerPrefs.Forget();
			RenderSettings.Reset(); GUI.Reset(); Social.Reset();
		}

		public static void Seed(int seed) { Random.Seed(seed); }

		/// <summary>Builds a level now: Awake and OnEnable wait until every object of it is built.</summary>
		public static void LoadLevel(string name) { pendingLevel = name; LoadPendingLevel(); }

		public static void BuildLevel(Action build)
		{
			BeginBuild();
			try { build(); } finally { EndBuild(); }
		}

		/// <summary>Turns a built hierarchy into an asset (a prefab): it never runs, its copies do.</summary>
		public static GameObject MakeAsset(GameObject go)
		{
			go.transform.root.gameObject.isAsset = true;
			return go;
		}

		public static void RegisterResource(string name, Object asset) { resources[name] = asset; }
		internal static Object LoadResource(string name) { return resources.TryGetValue(name, out Object o) ? o : null; }

		/// <summary>The live scene object with that name, active or not; "NAME#2" is the second made of that name.</summary>
		public static GameObject Find(string name)
		{
			int hash = name.LastIndexOf('#'), nth;
			if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) name = name.Substring(0, hash);
			else nth = 1;
			foreach (GameObject g in SceneObjects) if (g.name == name && --nth == 0) return g;
			return null;
		}

		/// <summary>Runs the action at the start of the next frame (a service that answers later).</summary>
		public static void NextFrame(Action action) { nextFrame.Add(action); }

		public static void SetMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0f); }
		public static void MouseButton(int button, bool down) { Input.SetButton(button, down); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }
		public static void Touch(int fingerId, TouchPhase phase, float x, float y) { Input.SetTouch(fingerId, phase, new Vector2(x, y)); }
		public static void SetGyroscope(bool present, Quaternion attitude)
		{
			SystemInfo.supportsGyroscope = present;
			Input.gyro.attitude = attitude;
		}

		/// <summary>Runs frames at the fixed step for the seconds given.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / FrameStep));
			for (int i = 0; i < frames; i++) Step();
		}

		/// <summary>One frame: physics, mouse, Start, Update, coroutines, Invoke, LateUpdate, OnGUI, end of frame.</summary>
		public static void Step()
		{
			// Every frame lasts exactly FrameStep of game time, so Time.deltaTime is always 1/30 s
			// and Time.time is a whole number of steps. In Unity both follow the real time each
			// frame took.
			clock += FrameStep;
			Time.deltaTime = FrameStep;
			Time.time = (float)clock;
			Time.frameCount++;
			Action[] answers = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action answer in answers)
			{
				try { answer(); }
				catch (Exception e) { PrintException(e); }
			}
			// Physics advances exactly once per frame here. Unity steps physics on its own fixed
			// timestep, which can run zero, one or several times in a single frame.
			Physics.Step();
			if (Input.GetMouseButtonDown(0)) Physics.MouseDown(Input.mousePosition);
			foreach (MonoBehaviour mb in Scripts())
				if (!mb.started && mb.awoken && Runs(mb)) { mb.started = true; Call(mb, "Start", null); }
			foreach (MonoBehaviour mb in Scripts()) if (mb.started && Runs(mb)) Call(mb, "Update", null);
			RunCoroutines(false);
			RunInvokes();
			foreach (MonoBehaviour mb in Scripts()) if (mb.started && Runs(mb)) Call(mb, "LateUpdate", null);
			foreach (MonoBehaviour mb in Scripts()) if (mb.started && Runs(mb)) Call(mb, "OnGUI", null);
			RunCoroutines(true);
			ProcessDestroys();
			LoadPendingLevel();
			Input.EndFrame();
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.go.activeInHierarchy && mb.go.InScene; }

		internal static IEnumerable<GameObject> SceneObjects
		{
			get
			{
				foreach (GameObject g in objects.ToArray()) if (g.InScene) yield return g;
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in SceneObjects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
			return list;
		}

		internal static void Register(GameObject go) { go.order = created++; objects.Add(go); }

		internal static void BeginBuild() { buildDepth++; }
		internal static void EndBuild()
		{
			if (--buildDepth > 0) return;
			MonoBehaviour[] waiting = pendingAwake.ToArray();
			pendingAwake.Clear();
			foreach (MonoBehaviour mb in waiting) Wake(mb);
		}

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || !c.go.InScene) return;
			if (buildDepth > 0) pendingAwake.Add(mb);
			else Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.destroyed || mb.awoken || !mb.go.InScene || !mb.go.activeInHierarchy) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				if (nowActive)
				{
					if (!mb.awoken) { if (buildDepth > 0) pendingAwake.Add(mb); else Wake(mb); }
					else if (mb.enabled) Call(mb, "OnEnable", null);
				}
				else if (mb.awoken)
				{
					StopCoroutines(mb);
					if (mb.enabled) Call(mb, "OnDisable", null);
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.awoken || mb.destroyed || !mb.go.InScene || !mb.go.activeInHierarchy) return;
			Call(mb, mb.enabled ? "OnEnable" : "OnDisable", null);
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found = m; break; }
				if (found != null) break;
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a message on one script; false when the script has no such method.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
				// Any message whose method returns an IEnumerator is started as a coroutine here,
				// Update and LateUpdate included. Unity accepts a coroutine only for Start and
				// some event messages, and reports an error for Update.
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e) { PrintException(e.InnerException); }
			catch (ArgumentException e) { PrintException(e); }
			return true;
		}

		internal static void PrintException(Exception e)
		{
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Print(e.GetType().Name + ": " + e.Message + " " + where);
		}

		internal static bool SendToScripts(GameObject go, string message, object arg)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) any |= Call(mb, message, arg);
			return any;
		}

		// Invoke

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = mb, method = method, at = clock + time, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(i => i.owner == (object)mb && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string method)
		{
			return invokes.Exists(i => i.owner == (object)mb && i.method == method);
		}

		static void RunInvokes()
		{
			List<Invocation> due = invokes.FindAll(i => i.at <= clock + 1e-6);
			due.Sort((a, b) => a.at.CompareTo(b.at));
			foreach (Invocation i in due)
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.repeat > 0f) i.at += i.repeat; else invokes.Remove(i);
				if (!Call(i.owner, i.method, null))
					Print("Invoke found no method " + i.method + " on " + i.owner.GetType().Name);
			}
		}

		// Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = mb };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine co in coroutines) if (co.owner == (object)mb) co.done = true;
			coroutines.RemoveAll(co => co.owner == (object)mb);
		}

		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { PrintException(e); break; }
				if (!moved) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.waitingOn = y;
				if (y is WaitForSeconds w) co.resumeAt = (float)(clock + w.seconds);
				else co.resumeAt = Time.frameCount;
				return;
			}
			co.done = true;
			coroutines.Remove(co);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed) { co.done = true; coroutines.Remove(co); continue; }
				object w = co.waitingOn;
				bool ready;
				if (endOfFrame) ready = w is WaitForEndOfFrame;
				else if (w is WaitForEndOfFrame) ready = false;
				else if (w is WaitForSeconds) ready = clock + 1e-6 >= co.resumeAt;
				else if (w is Coroutine other) ready = other.done;
				else ready = Time.frameCount > co.resumeAt;
				if (ready) Advance(co);
			}
		}

		// Destroy and level loads

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroy.Add(new KeyValuePair<Object, double>(obj, clock + delay));
		}

		static void ProcessDestroys()
		{
			List<KeyValuePair<Object, double>> due = pendingDestroy.FindAll(p => p.Value <= clock + 1e-6);
			pendingDestroy.RemoveAll(p => p.Value <= clock + 1e-6);
			foreach (KeyValuePair<Object, double> p in due) DestroyNow(p.Key);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				List<GameObject> all = new List<GameObject>();
				go.Collect(all);
				foreach (GameObject g in all)
					foreach (Component c in g.components.ToArray()) DestroyComponent(c, false);
				foreach (GameObject g in all) { g.destroyed = true; objects.Remove(g); }
				Transform parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform);
			}
			else if (obj is Component c)
			{
				DestroyComponent(c, true);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool detach)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb && mb.awoken)
			{
				if (mb.enabled && mb.go.activeInHierarchy && mb.go.InScene) Call(mb, "OnDisable", null);
				Call(mb, "OnDestroy", null);
				StopCoroutines(mb);
				CancelInvokes(mb, null);
			}
			c.destroyed = true;
			if (detach) c.go.components.Remove(c);
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }

		static void LoadPendingLevel()
		{
			if (pendingLevel == null) return;
			string name = pendingLevel;
			pendingLevel = null;
			Action build = Levels(name);
			if (build == null) { Print("No level called " + name + " in the host's table"); return; }
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.keepOnLoad && g.InScene) DestroyNow(g);
			pendingDestroy.RemoveAll(p => p.Key.destroyed);
			Print("Level loaded: " + name);
			BuildLevel(build);
			// what the level's Awake destroyed goes before the level's first frame (its Start never runs)
			ProcessDestroys();
		}
	}
}
