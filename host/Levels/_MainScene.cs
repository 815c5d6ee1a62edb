// Level _MainScene: the Android plugin demos (dialogs, contacts, voice recognition, browser, screenshot to the gallery).
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	/// <summary>
	/// Sets up a main camera, a canvas, and a sound loader with one effect source and a music
	/// source. Each demo then hangs under the canvas as its own UI object.
	/// </summary>
	[Level("_MainScene")]
	static void _MainScene()
	{
		Art.MainCamera(Vector3.zero);
		GameObject canvas = Art.UI("Canvas");

		AudioSource fx = Art.Obj("Fx").Add<AudioSource>();
		SoundCenterStaticLoader sounds = Art.Obj("Sounds").Add<SoundCenterStaticLoader>();
		// Only the first effect set is filled, with the single source.
		sounds.aSourceFxsSet1 = new[] { fx };
		sounds.aSourceBGMusic = Art.Obj("Music").Add<AudioSource>();

		Art.UI("Dialogs", canvas.transform).Add<DialogsScript>();

		ContactsScript contacts = Art.UI("Contacts", canvas.transform).Add<ContactsScript>();
		contacts.contacts = Art.Text("ContactsText", contacts.transform);
		contacts.readNumbers = Art.UI("ReadNumbers", contacts.transform).Add<Toggle>();
		// Both contact toggles start on, so numbers and emails are both selected.
		contacts.readNumbers.isOn = true;
		contacts.readEmails = Art.UI("ReadEmails", contacts.transform).Add<Toggle>();
		contacts.readEmails.isOn = true;

		VoiceRecognitionScript voice = Art.UI("Voice", canvas.transform).Add<VoiceRecognitionScript>();
		voice.resultsHandler = DemoText("VoiceResults", voice.transform);

		Art.UI("Web", canvas.transform).Add<WebScript>();
		DemoText("Url", canvas.transform).SetText("http://example.com");

		GameObject hud = Art.UI("HUD", canvas.transform);
		Art.Image("Crosshair", hud.transform).sprite = Art.Sprite("Crosshair");
		// The screenshot component holds the HUD with the crosshair, a shutter clip, and an
		// ImagesScript as its saver.
		Screenshot shot = Art.UI("ScreenshotButton", canvas.transform).Add<Screenshot>();
		shot.hud = hud;
		shot.soundToPlay = Art.Clip("Shutter", 0.5f);
		shot.imageSaver = Art.UI("Images", canvas.transform).Add<ImagesScript>();

		ImageHandler preview = Art.UI("Preview", canvas.transform).Add<ImageHandler>();
		preview.image = Art.Image("PreviewImage", preview.transform);
		// The preview is flagged to hide when it has no image.
		preview.hideWhenEmpty = true;
	}

	/// <summary>
	/// Wraps a new UI Text in a TextHandler on the same object and returns the handler.
	/// </summary>
	static TextHandler DemoText(string name, Transform parent)
	{
		Text text = Art.Text(name, parent);
		TextHandler handler = text.gameObject.Add<TextHandler>();
		handler.text_ = text;
		return handler;
	}
}
