// Stand-in for the Android native plugin: toast messages (not the plugin's code).
public class AndroidToastMessages
{
	public void showToastMessage(string text)
	{
		AndroidDevice.ShowToast(text);
	}
}
