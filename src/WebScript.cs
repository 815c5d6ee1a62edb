/*
 * Opens the URL text held by the given TextHandler through the Android browser bridge.
 */
using UnityEngine;

public class WebScript : BaseBackScript
{
	public void StartBrowser(TextHandler urlHandler)
	{
		AndroidBridge.Web().startBrowser(urlHandler.GetText());
	}
}
