// Stand-in for the Android native plugin: its entry point, handing out the plugin's parts (not the plugin's code).
public static class AndroidBridge
{
	static AndroidToastMessages toasts = new AndroidToastMessages();
	static AndroidDialogs dialogs = new AndroidDialogs();
	static AndroidContacts contacts = new AndroidContacts();
	static AndroidVoiceRecognition voice = new AndroidVoiceRecognition();
	static AndroidWeb web = new AndroidWeb();
	static AndroidImages images = new AndroidImages();

	public static AndroidToastMessages ToastMessages() { return toasts; }
	public static AndroidDialogs Dialogs() { return dialogs; }
	public static AndroidContacts Contacts() { return contacts; }
	public static AndroidVoiceRecognition VoiceRecognition() { return voice; }
	public static AndroidWeb Web() { return web; }
	public static AndroidImages Images() { return images; }
}
