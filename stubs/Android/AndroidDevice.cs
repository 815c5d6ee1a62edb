// Stand-in for the Android phone under the native plugin: toasts, dialogs, contacts, voice recognition, browser and gallery, played by the host (not the plugin's code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;

/*
 * For the host (each one is a thing done on the phone):
 *   AndroidDevice.PressDialogButton(dialogId, "Ok")   presses a button of an open dialog, by its label
 *   AndroidDevice.PickDialogItem(dialogId, "Red")     taps an item of an open list or selection dialog
 *                                                     (a plain list reports it and closes, a single
 *                                                     selection checks it, a multiple one toggles it)
 *   AndroidDevice.Speak("hello", "yellow")            answers the listening recognizer with these
 *                                                     phrases (best first); no phrase: nothing recognised
 *   AndroidDevice.VoiceServiceAvailable = false       the phone has no voice recognition service
 *   AndroidDevice.ContactsFile = "contacts.txt"       the phone's contacts, one a line:
 *                                                     "name; number, number; email, email"
 *   AndroidDevice.GalleryFolder = "dir"               where the gallery stores its PNG files
 *                                                     (<temp>/android-device/gallery unless told)
 *   AndroidDevice.Reset()                             a fresh phone
 * The press, pick and speak calls return false when there is nothing to press, pick or answer.
 *
 * The phone answers as UnitySendMessage does: the named method of the named object, with the
 * message "id|body" (AndroidToUnityMessage.parseMessage). Dialogs answer with their dialog id; the
 * other requests are numbered from 1 as they come. Bodies: a dialog button sends its label, the Ok
 * of a selection dialog the selected items joined by ", ", a list item its text; contacts the path
 * of the JSON file written (<temp>/android-device/contacts.json); voice recognition the phrases
 * one a line ("no match" or "no service" to the fail method); the gallery the stored PNG's path.
 */
public static class AndroidDevice
{
	public static bool VoiceServiceAvailable = true;
	public static string ContactsFile;
	public static string GalleryFolder = DefaultGallery();

	internal enum Kind { Alert, List, SingleSelect, MultiSelect, Progress }

	internal class Dialog
	{
		public int id;
		public Kind kind;
		public string title;
		public string message;
		public string[] items;
		public bool[] itemChecked;
		public int selected = -1;
		public string itemCallback;
		public List<string> labels = new List<string>();
		public List<string> callbacks = new List<string>();
		public int max;
		public int progress;
		public string gameObject;
	}

	static Dictionary<int, Dialog> dialogs = new Dictionary<int, Dialog>();
	static int lastRequest;
	static int listenId;
	static string listenObject, listenDone, listenFail;

	public static bool PressDialogButton(int dialogId, string label)
	{
		Dialog d;
		if (!dialogs.TryGetValue(dialogId, out d))
			return false;
		int b = d.labels.IndexOf(label);
		if (b < 0)
			return false;
		string body = label;
		if (b == 0 && (d.kind == Kind.SingleSelect || d.kind == Kind.MultiSelect))
			body = Selection(d);
		Send(d.gameObject, d.callbacks[b], d.id, body);
		return true;
	}

	public static bool PickDialogItem(int dialogId, string item)
	{
		Dialog d;
		if (!dialogs.TryGetValue(dialogId, out d) || d.items == null)
			return false;
		int i = Array.IndexOf(d.items, item);
		if (i < 0)
			return false;
		if (d.kind == Kind.List)
		{
			Close(d.id);
			Send(d.gameObject, d.itemCallback, d.id, item);
		}
		else if (d.kind == Kind.SingleSelect)
			d.selected = i;
		else
			d.itemChecked[i] = !d.itemChecked[i];
		return true;
	}

	public static bool Speak(params string[] phrases)
	{
		if (listenObject == null)
			return false;
		string go = listenObject;
		listenObject = null;
		List<string> heard = new List<string>();
		foreach (string p in phrases)
			if (p != null && p.Trim().Length > 0)
				heard.Add(p.Trim());
		if (heard.Count > 0)
			Send(go, listenDone, listenId, string.Join("\n", heard));
		else
			Send(go, listenFail, listenId, "no match");
		return true;
	}

	public static void Reset()
	{
		VoiceServiceAvailable = true;
		ContactsFile = null;
		GalleryFolder = DefaultGallery();
		dialogs.Clear();
		lastRequest = 0;
		listenObject = null;
	}

	// The plugin's calls.

	internal static void ShowToast(string text)
	{
		EngineHost.Print("Toast: " + text);
	}

	// A dialog replaces any open one with the same id.
	internal static void Open(Dialog d)
	{
		dialogs[d.id] = d;
		StringBuilder line = new StringBuilder("Dialog " + d.id);
		if (!string.IsNullOrEmpty(d.title))
			line.Append(" \"" + d.title + "\"");
		line.Append(":");
		if (d.message != null)
			line.Append(" " + d.message);
		if (d.kind == Kind.Progress)
			line.Append(" " + ProgressText(d));
		if (d.items != null)
		{
			for (int i = 0; i < d.items.Length; i++)
			{
				string mark = "";
				if (d.kind == Kind.SingleSelect)
					mark = i == d.selected ? "(x) " : "( ) ";
				else if (d.kind == Kind.MultiSelect)
					mark = d.itemChecked[i] ? "[x] " : "[ ] ";
				line.Append((i == 0 ? " " : ", ") + mark + d.items[i]);
			}
		}
		foreach (string label in d.labels)
			line.Append(" [" + label + "]");
		EngineHost.Print(line.ToString());
	}

	internal static bool Exists(int id)
	{
		return dialogs.ContainsKey(id);
	}

	internal static void SetProgress(int id, int progress)
	{
		Dialog d;
		if (!dialogs.TryGetValue(id, out d) || d.kind != Kind.Progress)
			return;
		d.progress = progress;
		EngineHost.Print("Dialog " + id + ": " + ProgressText(d));
	}

	internal static void Close(int id)
	{
		if (dialogs.Remove(id))
			EngineHost.Print("Dialog " + id + " closed");
	}

	// Reads the phone's contacts and writes the JSON file AndroidContacts.readContactsFromJSONFile
	// reads, with only the lists asked for.
	internal static void ReadContacts(bool numbers, bool emails, string gameObject, string method)
	{
		int id = ++lastRequest;
		string path = Path.Combine(FilesFolder(), "contacts.json");
		using (FileStream file = File.Create(path))
		using (Utf8JsonWriter json = new Utf8JsonWriter(file))
		{
			json.WriteStartObject();
			json.WriteStartArray("contacts");
			int count = 0;
			string[] lines = ContactsFile == null ? new string[0] : File.ReadAllLines(ContactsFile);
			foreach (string line in lines)
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
					continue;
				string[] fields = line.Split(';');
				count++;
				json.WriteStartObject();
				json.WriteString("id", count.ToString(CultureInfo.InvariantCulture));
				json.WriteString("name", fields[0].Trim());
				if (numbers)
					WriteList(json, "phoneNumbers", fields.Length > 1 ? fields[1] : "");
				if (emails)
					WriteList(json, "emails", fields.Length > 2 ? fields[2] : "");
				json.WriteEndObject();
			}
			json.WriteEndArray();
			json.WriteEndObject();
		}
		Send(gameObject, method, id, path);
	}

	internal static void Listen(string prompt, string gameObject, string done, string fail)
	{
		listenId = ++lastRequest;
		if (!VoiceServiceAvailable)
		{
			Send(gameObject, fail, listenId, "no service");
			return;
		}
		listenObject = gameObject;
		listenDone = done;
		listenFail = fail;
		EngineHost.Print("Listening: " + prompt);
	}

	internal static void OpenBrowser(string url)
	{
		Application.OpenURL(url);
	}

	internal static void StoreInGallery(byte[] png, string name, string gameObject, string method)
	{
		int id = ++lastRequest;
		Directory.CreateDirectory(GalleryFolder);
		string path = Path.Combine(GalleryFolder, name.EndsWith(".png") ? name : name + ".png");
		File.WriteAllBytes(path, png);
		Send(gameObject, method, id, path);
	}

	static void Send(string objectName, string method, int id, string body)
	{
		GameObject go = GameObject.Find(objectName);
		if (go != null)
			go.SendMessage(method, id.ToString(CultureInfo.InvariantCulture) + "|" + body);
	}

	static string Selection(Dialog d)
	{
		List<string> picked = new List<string>();
		for (int i = 0; i < d.items.Length; i++)
			if (d.kind == Kind.SingleSelect ? i == d.selected : d.itemChecked[i])
				picked.Add(d.items[i]);
		return string.Join(", ", picked);
	}

	static string ProgressText(Dialog d)
	{
		return d.progress < 0 ? "(busy)" : d.progress + "/" + d.max;
	}

	static void WriteList(Utf8JsonWriter json, string key, string field)
	{
		json.WriteStartArray(key);
		foreach (string s in field.Split(','))
			if (s.Trim().Length > 0)
				json.WriteStringValue(s.Trim());
		json.WriteEndArray();
	}

	// The phone's own storage.
	static string FilesFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "android-device");
		Directory.CreateDirectory(dir);
		return dir;
	}

	static string DefaultGallery()
	{
		return Path.Combine(Path.GetTempPath(), "android-device", "gallery");
	}
}
