// Stand-in for the Android native plugin: voice recognition (not the plugin's code).
using System.Collections.Generic;

public class AndroidVoiceRecognition
{
	public bool isVoiceRecognitionAvailable()
	{
		return AndroidDevice.VoiceServiceAvailable;
	}

	// Shows the prompt and listens; the phone calls doneCallback with the phrases it recognised,
	// or failCallback when it recognised nothing.
	public void startVoiceRecognition(string prompt, string gameObject, string doneCallback, string failCallback)
	{
		AndroidDevice.Listen(prompt, gameObject, doneCallback, failCallback);
	}

	// The phrases of a result body, one a line; null when there is none.
	public static string[] extractResults(string body)
	{
		if (body == null)
			return null;
		List<string> results = new List<string>();
		foreach (string line in body.Split('\n'))
			if (line.Length > 0)
				results.Add(line);
		return results.Count > 0 ? results.ToArray() : null;
	}
}
