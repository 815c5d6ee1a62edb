// The Android plugin demos (dialogs, contacts, voice, browser, screenshot to the gallery).
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// Drives the main scene's Android plugin demos through host commands that answer dialogs, supply a
/// contacts file and spoken phrases, and set a gallery folder. It then checks the toasts, texts,
/// opened URLs and files the scripts produce. Temp and ContactsFile give each test its own files.
/// </summary>
public class AndroidDemosTests
{
	/// <summary>
	/// The "N" format writes the GUID as 32 hex digits without hyphens, so each call gets a fresh
	/// name and tests share no files or gallery.
	/// </summary>
	static string Temp(string name) { return Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N")); }

	/// <summary>
	/// One contact per line, as "name; numbers; email", with numbers split by commas and any field
	/// allowed to be empty.
	/// </summary>
	static string ContactsFile(params string[] lines)
	{
		string file = Temp("contacts") + ".txt";
		File.WriteAllLines(file, lines);
		return file;
	}

	static string ContactsText() { return Find<Text>("ContactsText").text; }

	[Fact]
	public void ThePhoneAnswersEachDemo()
	{
		string gallery = Temp("gallery");
		Start("_MainScene");
		Do("gallery " + gallery, "contacts " + ContactsFile("Ann; 555 1, 555 2; ann@x.com", "Bob; 600;", "Cid; ; cid@x.com"),
			"click Dialogs showDialog3Buttons", "dialog 0 Neutral",
			"click Dialogs showDialogItemsList", "item 1 Green",
			"click Dialogs showDialogItemsListSingleSelection", "item 1 C", "dialog 1 Ok",
			"click Dialogs showDialogItemsListMultipleSelection", "item 1 Two", "dialog 1 Ok",
			"click Dialogs showDialogProgressBar", "wait 10");
		AssertSaw("Toast: Neutral Pressed");
		AssertSaw("Dialog 0 closed");
		AssertSaw("Toast: Item selected: Green");
		AssertSaw("Toast: Item selected: C");
		AssertSaw("Toast: Item selected: One, Two, Three");
		AssertSaw("Toast: Done!");

		Do("click Contacts LoadContacts", "click Voice StartVoiceRecognition", "speak hello|yellow", "click Web StartBrowser Url");
		// Ann's two numbers are each followed by a space, then " / " comes, giving "555 1 555 2  /
		// ". Bob's empty email leaves "/ " before the newline.
		Assert.Equal("1: Ann / 555 1 555 2  / ann@x.com \n2: Bob / 600  / \n3: Cid /  / cid@x.com \n", ContactsText());
		Assert.Equal("hello\nyellow\n", Find<Text>("VoiceResults").text);
		Assert.Equal("http://example.com", EngineHost.OpenedUrls[0]);

		Screenshot shot = Find<Screenshot>("ScreenshotButton");
		shot.TakeScreenshot();
		// Both calls come in the same frame, yet only one PNG is written. The HUD is hidden for
		// the capture and comes back on the next frame.
		shot.TakeScreenshot();
		Assert.False(EngineHost.Find("HUD").activeSelf);
		Do("frames 1");
		Assert.True(EngineHost.Find("HUD").activeSelf);
		Assert.Single(Directory.GetFiles(gallery, "*.png"));
		AssertSaw("Toast: Image stored: " + gallery);

		Assert.False(EngineHost.Find("PreviewImage").activeSelf);
		Do("click Preview SetImage Crosshair");
		Assert.True(EngineHost.Find("PreviewImage").activeSelf);
		Do("click Preview Clear");
		Assert.False(EngineHost.Find("PreviewImage").activeSelf);

		Do("key Escape");
		// One load is from Start and the other from Escape.
		Assert.Equal(2, EngineHost.Lines.FindAll(l => l == "Level loaded: _MainScene").Count);
	}

	[Fact]
	public void ContactsHoldOnlyWhatTheTogglesAskForAndNoneWithoutAList()
	{
		Start("_MainScene");
		Do("click Contacts LoadContacts");
		Assert.Equal("", ContactsText());

		Do("contacts " + ContactsFile("Ann; 555 1; ann@x.com"));
		Find<Toggle>("ReadEmails").isOn = false;
		Do("click Contacts LoadContacts");
		Assert.Equal("1: Ann / 555 1  / \n", ContactsText());
		Find<Toggle>("ReadEmails").isOn = true;
		Find<Toggle>("ReadNumbers").isOn = false;
		Do("click Contacts LoadContacts");
		Assert.Equal("1: Ann /  / ann@x.com \n", ContactsText());
	}

	[Fact]
	public void HideOrCancelStopsTheProgressLoop()
	{
		foreach (string button in new[] { "Hide", "Cancel" })
		{
			Start("_MainScene");
			Do("click Dialogs showDialogProgressBar", "wait 1", "dialog 1 " + button);
			// The line count is taken after pressing the button; no line may be added during the
			// next ten seconds.
			int shown = EngineHost.Lines.Count;
			Do("wait 10");
			AssertSaw("Toast: Progress " + button + " Pressed: 1");
			Assert.Equal(shown, EngineHost.Lines.Count);
			Assert.False(Find<DialogsScript>("Dialogs").IsInvoking("updateProgress"));
		}
	}

	[Fact]
	public void NothingHeardOrNoServiceLeavesNoPhrases()
	{
		Start("_MainScene");
		Do("click Voice StartVoiceRecognition", "speak nothing");
		Assert.Equal("[No se reconoce nada]", Find<Text>("VoiceResults").text);
		Do("voice off", "click Voice StartVoiceRecognition");
		AssertSaw("Toast: No voice recognition service available");
		// Only the first request listens; with the service off, the second gives just the toast.
		Assert.Single(EngineHost.Lines, l => l.StartsWith("Listening"));
	}
}
