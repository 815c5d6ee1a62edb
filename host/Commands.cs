// The host's typed commands: what a player (and the device) does, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// The help command prints this text one line at a time, splitting on newlines and trimming
	/// each line's end so any carriage return left by the source file's line endings is dropped.
	/// </summary>
	public const string Help =
@"wait SECONDS                     let the game run
frames N                         run N frames
look OBJECT | look away          turn the camera (the gaze) to an object, or to the empty sky
click OBJECT [METHOD [ARG]]      press a UI button (its onClick), or call a public method of the object's scripts
                                 (ARG: a number, text, x y z, or an object's name, for a texture the texture it shows)
touch FINGER begin|move|end X Y [FINGER ...]  fingers on the screen, in one frame
drag OBJECT X Y                  a finger drags a UI object by X, Y pixels
mouse X Y | mousedown [B] | mouseup [B] | axis NAME VALUE | key KEYCODE
gyro on|off [X Y Z]              the phone has a gyroscope or not, and its attitude as Euler angles
marker OBJECT found|lost         the AR camera finds or loses the marker
signin accept|refuse             the Play Games sign-in answer from now on
dialog ID LABEL                  press a button of an open Android dialog by its label (Ok, Cancel...)
item ID TEXT                     tap an item of an open Android list or selection dialog
speak PHRASE[|PHRASE...] | speak nothing | voice on|off   answer the phone's voice recognition
contacts FILE                    the phone's contacts file (lines: name; number, number; email, email)
gallery FOLDER                   where the phone's gallery keeps its pictures
prefs KEY [VALUE]                print or set a PlayerPrefs key
level NAME                       load a level
state OBJECT                     print an object's place, whether it is active and (if drawn) shown, a UI graphic's alpha
toggle OBJECT on|off             tick or untick a UI toggle
enable OBJECT | disable OBJECT   switch an object of the level on or off (as the scene's designer would)
help
OBJECT is an object's name; NAME#2, NAME#3... are the second, third... made of that name.";

	/// <summary>
	/// Every number is parsed with the invariant culture, so "0.5" always means one half whatever
	/// the machine's locale, and "0,5" is rejected.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	/// <summary>Runs one typed command; errors are printed, never thrown.</summary>
	public static void Run(string line)
	{
		// Runs of spaces give no empty words, so "click   Door" splits into just "click" and
		// "Door"; commands that take text with spaces reread it from the line through Rest.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are ignored, so a script of commands can carry
		// notes.
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// Do gets the trimmed line so that Rest counts words from the command word itself.
		try { Do(w, line.Trim()); }
		catch (Exception e) { Say("command failed: " + (e.InnerException ?? e).Message); }
	}

	/// <summary>
	/// The "&gt; " prefix separates the host's replies from the game's own output, which Call
	/// prints without it.
	/// </summary>
	static void Say(string text) { EngineHost.Print("> " + text); }
	static float F(string s) { return float.Parse(s, Inv); }
	/// <summary>
	/// Rest returns the line after its first N words, keeping inner spacing: Rest("speak yes  |
	/// no", 1) gives "yes  |  no".
	/// </summary>
	static string Rest(string line, int words)
	{
		string rest = line;
		// When no space is left, IndexOf gives -1, Substring(0) keeps the whole string, and later
		// passes change nothing.
		for (int i = 0; i < words; i++) rest = rest.Substring(rest.IndexOf(' ') + 1).TrimStart();
		return rest;
	}

	/// <summary>The phone's side of the Android plugin.</summary>
	static bool Device(string[] w, string line)
	{
		// Device is reached only for words Do's own switch does not know; false tells Do to print
		// "unknown command".
		switch (w[0])
		{
			// The label is the rest of the line, so a label with spaces works: "dialog 3 Not now"
			// presses "Not now" on dialog 3.
			case "dialog": Report(AndroidDevice.PressDialogButton(int.Parse(w[1]), Rest(line, 2)), "no such dialog button"); break;
			case "item": Report(AndroidDevice.PickDialogItem(int.Parse(w[1]), Rest(line, 2)), "no such dialog item"); break;
			case "speak":
				string said = Rest(line, 1);
				// "speak nothing" answers with no phrases; otherwise the phrases are split on "|",
				// so "speak yes|yes please" gives two alternatives.
				Report(AndroidDevice.Speak(said == "nothing" ? new string[0] : said.Split('|')), "nobody is listening");
				break;
			// Any word other than "on" switches the voice service off.
			case "voice": AndroidDevice.VoiceServiceAvailable = w[1] == "on"; break;
			case "contacts": AndroidDevice.ContactsFile = Rest(line, 1); break;
			case "gallery": AndroidDevice.GalleryFolder = Rest(line, 1); break;
			default: return false;
		}
		return true;
	}

	static void Report(bool done, string otherwise)
	{
		// The command still steps a frame after a failure, so the game runs on exactly as when the
		// answer lands.
		if (!done) Say(otherwise);
		EngineHost.Step();
	}

	static GameObject Obj(string name)
	{
		GameObject go = EngineHost.Find(name);
		// A missing name throws; Run catches it and prints "command failed: no object named ...".
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	static void Do(string[] w, string line)
	{
		switch (w[0])
		{
			case "wait": EngineHost.Run(F(w[1])); break;
			// The count runs down to zero, so "frames 0" or a negative count runs no frame.
			case "frames": for (int i = int.Parse(w[1]); i > 0; i--) EngineHost.Step(); break;
			// A bare "look" is the same as "look away"; the target is the rest of the line, so
			// names with spaces work.
			case "look": Look(w.Length > 1 ? Rest(line, 1) : "away"); break;
			// The object name and method are single words, while the argument is everything after
			// the third word, which lets "x y z" reach Convert whole.
			case "click": Click(Obj(w[1]), w.Length > 2 ? w[2] : null, w.Length > 3 ? Rest(line, 3) : null); break;
			case "touch":
				// Fingers come in groups of four words (finger, phase, x, y); a trailing group
				// with fewer than four words is ignored, and any phase word besides "begin" or
				// "move" counts as ended.
				for (int i = 1; i + 3 < w.Length; i += 4)
				{
					TouchPhase phase = w[i + 1] == "begin" ? TouchPhase.Began : w[i + 1] == "move" ? TouchPhase.Moved : TouchPhase.Ended;
					EngineHost.Touch(int.Parse(w[i]), phase, F(w[i + 2]), F(w[i + 3]));
				}
				// One frame runs only after every finger is set, so all the touches land in the
				// same frame.
				EngineHost.Step();
				break;
			// Dragging shifts the object's local position by the pixels directly; no touch events
			// are sent.
			case "drag": Obj(w[1]).transform.localPosition += new Vector3(F(w[2]), F(w[3]), 0f); EngineHost.Step(); break;
			// The mouse position alone runs no frame; the next command that steps sees it.
			case "mouse": EngineHost.SetMouse(F(w[1]), F(w[2])); break;
			case "mousedown": EngineHost.MouseButton(w.Length > 1 ? int.Parse(w[1]) : 0, true); EngineHost.Step(); break;
			case "mouseup": EngineHost.MouseButton(w.Length > 1 ? int.Parse(w[1]) : 0, false); EngineHost.Step(); break;
			// The axis name is every word between the command and the last word, so "axis Mouse X
			// 0.5" sets "Mouse X" to 0.5.
			case "axis": EngineHost.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), F(w[w.Length - 1])); break;
			// The key is parsed by its KeyCode name, case-sensitively, so "Space" works and
			// "space" fails.
			case "key": EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); EngineHost.Step(); break;
			case "gyro":
				// The attitude is read only when all three angles are given; otherwise it is the
				// identity rotation.
				EngineHost.SetGyroscope(w[1] == "on", w.Length > 4 ? Quaternion.Euler(F(w[2]), F(w[3]), F(w[4])) : Quaternion.identity);
				break;
			// An object without a DefaultTrackableEventHandler makes this throw, and Run prints
			// the failure.
			case "marker": Obj(w[1]).GetComponent<DefaultTrackableEventHandler>().SetMarkerFound(w[2] == "found"); break;
			case "signin": GooglePlayGames.PlayGamesPlatform.SignInAccepted = w[1] == "accept"; break;
			case "prefs":
				// Prefs are read and written only as ints; a missing key prints the GetInt
				// default.
				if (w.Length > 2) PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
				else Say(w[1] + " = " + PlayerPrefs.GetInt(w[1]));
				break;
			case "level": Application.LoadLevel(w[1]); EngineHost.Step(); break;
			case "state": State(Obj(w[1])); break;
			case "toggle": Obj(w[1]).GetComponent<UnityEngine.UI.Toggle>().isOn = w[2] == "on"; EngineHost.Step(); break;
			case "enable": Obj(w[1]).SetActive(true); EngineHost.Step(); break;
			case "disable": Obj(w[1]).SetActive(false); EngineHost.Step(); break;
			case "help": foreach (string h in Help.Split('\n')) Say(h.TrimEnd()); break;
			default:
				if (!Device(w, line)) Say("unknown command: " + w[0] + " (type help)");
				break;
		}
	}

	/// <summary>Turns the main camera to face the object (the gaze picks what it faces), or to the sky.</summary>
	static void Look(string target)
	{
		Camera cam = Camera.main;
		if (cam == null) throw new InvalidOperationException("no main camera");
		// "away" looks straight up, at the empty sky; otherwise the direction runs from the camera
		// to the object's world position.
		Vector3 dir = target == "away" ? Vector3.up : Obj(target).transform.position - cam.transform.position;
		// An up hint parallel to the view direction leaves LookRotation without a defined roll, so
		// a near-vertical direction (|y| of the unit vector above 0.99) uses forward as up; "look
		// away" gives (0, 1, 0) and so uses forward.
		cam.transform.rotation = Quaternion.LookRotation(dir, Mathf.Abs(dir.normalized.y) > 0.99f ? Vector3.forward : Vector3.up);
		EngineHost.Step();
	}

	/// <summary>Presses the object's UI button, or calls a public method of the first script of the object that has it, with the argument converted.</summary>
	static void Click(GameObject go, string method, string arg)
	{
		UnityEngine.UI.Button button = go.GetComponent<UnityEngine.UI.Button>();
		// A disabled button is reported and a frame still runs, as if the press were ignored.
		if (button != null && !button.interactable) { Say(go.name + " is disabled"); EngineHost.Step(); return; }
		if (method == null)
		{
			if (button == null) throw new ArgumentException(go.name + " has no button");
			// The press goes through Call, so what the listeners throw is printed and the frame
			// still runs.
			Call(() => button.onClick.Invoke());
			return;
		}
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			// The first script that has a public method of that name with 0 parameters (no
			// argument) or 1 (an argument) wins; an overload with another count is skipped.
			MethodInfo m = mb.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			// The text argument is converted to the type of the method's single parameter.
			object[] args = arg == null ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
			Call(() => m.Invoke(mb, args));
			return;
		}
		throw new ArgumentException(go.name + " has no public " + method);
	}

	/// <summary>Runs the game's code, prints what it throws (the frame goes on, as in Unity), then one frame.</summary>
	static void Call(Action call)
	{
		try { call(); }
		catch (Exception e)
		{
			// Reflection wraps what the method throws in a TargetInvocationException; unwrapping
			// shows the game's own exception.
			if (e is TargetInvocationException) e = e.InnerException;
			EngineHost.Print(e.GetType().Name + ": " + e.Message);
		}
		// The frame runs whether or not the call threw.
		EngineHost.Step();
	}

	static object Convert(string arg, Type type)
	{
		if (type == typeof(string)) return arg;
		// Only "true" or "1" give true; any other text gives false rather than an error.
		if (type == typeof(bool)) return arg == "true" || arg == "1";
		if (type.IsEnum) return Enum.Parse(type, arg);
		if (type == typeof(int)) return int.Parse(arg, Inv);
		if (type == typeof(float)) return F(arg);
		if (type == typeof(Quaternion) || type == typeof(Vector3))
		{
			string[] e = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// A vector needs three numbers; for a Quaternion they are Euler angles, so "0 90 0"
			// turns a quarter turn about y.
			Vector3 v = new Vector3(F(e[0]), F(e[1]), F(e[2]));
			return type == typeof(Vector3) ? v : (object)Quaternion.Euler(v);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
		{
			GameObject go = Obj(arg);
			// A GameObject parameter gets the object itself, a texture gets what the object shows,
			// and any other Unity type gets the object's component of that type.
			object found = type == typeof(GameObject) ? go : typeof(Texture).IsAssignableFrom(type) ? Shown(go) : (object)go.GetComponent(type);
			// A null or mismatched result falls through to the "can't pass" error.
			if (type.IsInstanceOfType(found)) return found;
		}
		throw new ArgumentException("can't pass " + arg + " as " + type.Name);
	}

	/// <summary>The texture the object shows: its renderer's (where a Webcam puts the device camera's), or a UI image's.</summary>
	static Texture Shown(GameObject go)
	{
		Renderer r = go.GetComponent<Renderer>();
		// The renderer's main texture is tried first, then the UI image's sprite; neither gives
		// null, which Convert then rejects.
		if (r != null && r.sharedMaterial != null && r.sharedMaterial.mainTexture != null) return r.sharedMaterial.mainTexture;
		UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
		return image != null && image.sprite != null ? image.sprite.texture : null;
	}

	static void State(GameObject go)
	{
		Transform t = go.transform;
		UnityEngine.UI.Graphic graphic = go.GetComponent<UnityEngine.UI.Graphic>();
		// Positions print to two decimals and angles to one; objects with a renderer add its
		// enabled flag, and UI graphics add theirs plus the alpha, so both can appear.
		Say(string.Format(Inv, "{0}: active {1}, position ({2:0.##}, {3:0.##}, {4:0.##}), euler ({5:0.#}, {6:0.#}, {7:0.#}), scale ({8:0.##}, {9:0.##}, {10:0.##})",
			go.name, go.activeInHierarchy, t.position.x, t.position.y, t.position.z,
			t.eulerAngles.x, t.eulerAngles.y, t.eulerAngles.z, t.localScale.x, t.localScale.y, t.localScale.z)
			+ (go.GetComponent<Renderer>() != null ? ", shown " + go.GetComponent<Renderer>().enabled : "")
			+ (graphic != null ? string.Format(Inv, ", shown {0}, alpha {1:0.##}", graphic.enabled, graphic.color.a) : ""));
	}
}
