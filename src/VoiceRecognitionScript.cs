using UnityEngine;

public class VoiceRecognitionScript : BaseBackScript
{
	public TextHandler resultsHandler;

	public void StartVoiceRecognition()
	{
		if (AndroidBridge.VoiceRecognition().isVoiceRecognitionAvailable())
		{
			AndroidBridge.VoiceRecognition().startVoiceRecognition("Habla ahora...",
			                                                       gameObject.name, "voiceRecognitionDone", "voiceRecognitionFail");
		}
		else
			AndroidBridge.ToastMessages().showToastMessage("No voice recognition service available");
	}

	public void voiceRecognitionDone(string strMsg)
	{
		// parse out string message (unnecessary right now, but nice to show it can be done)
		AndroidToUnityMessage amsg = AndroidToUnityMessage.parseMessage(strMsg);

		// get the array of string from the message
		string[] results = AndroidVoiceRecognition.extractResults(amsg.body);

		string resultsStr = string.Empty;

		if (results != null)
		{
			resultsStr = string.Empty;
			
			foreach (string result in results)
			{
				resultsStr += result + "\n";
			}
		}
		else
		{
			resultsStr = "[No se reconoce nada]";
		}

		resultsHandler.SetText(resultsStr);
	}

	public void voiceRecognitionFail(string strMsg)
	{
		resultsHandler.SetText("[No se reconoce nada]");
	}
}
