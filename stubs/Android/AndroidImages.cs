// Stand-in for the Android native plugin: storing an image in the phone's gallery (not the plugin's code).
public class AndroidImages
{
	// Stores the PNG bytes as <fileName>.png in the gallery; the phone then calls callback on the
	// object named gameObject with "id|<path of the stored file>".
	public void storeImage(byte[] png, string fileName, string gameObject, string callback)
	{
		AndroidDevice.StoreInGallery(png, fileName, gameObject, callback);
	}
}
