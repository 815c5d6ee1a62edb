// Stand-in for the Android native plugin: a message the phone sends to a script, "id|body" (not the plugin's code).
using System.Globalization;

public class AndroidToUnityMessage
{
	public int id;
	public string body;

	// The id runs up to the first '|', the body is all that follows it.
	public static AndroidToUnityMessage parseMessage(string msg)
	{
		int sep = msg.IndexOf('|');
		AndroidToUnityMessage message = new AndroidToUnityMessage();
		message.id = int.Parse(msg.Substring(0, sep), CultureInfo.InvariantCulture);
		message.body = msg.Substring(sep + 1);
		return message;
	}
}
