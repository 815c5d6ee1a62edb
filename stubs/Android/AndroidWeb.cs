// Stand-in for the Android native plugin: opening a page in the phone's browser (not the plugin's code).
public class AndroidWeb
{
	public void startBrowser(string url)
	{
		AndroidDevice.OpenBrowser(url);
	}
}
