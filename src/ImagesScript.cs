/*
 * Demonstrates the native images plugin: StoreImageToGallery encodes a texture as a PNG and asks
 * AndroidBridge.Images to store it in the device gallery. The native side then calls
 * OnImageStored by this object's name, with the stored file's path as the message body, and a
 * toast shows it.
 */
using UnityEngine;

public class ImagesScript : BaseBackScript
{
	public string imageName = "Screenshot";

	public void StoreImageToGallery(Texture2D texture)
	{
		byte[] png = texture.EncodeToPNG();
		AndroidBridge.Images().storeImage(
			png,                                                                  //image data
			imageName + System.DateTime.Now.ToString("yyyyMMddHHmmss"),          //file name
			gameObject.name,                                                      //gameobject name (for callbacks)
			"OnImageStored"                                                       //callback in unity
			);
	}

	public void OnImageStored(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Image stored: " + message.body);
	}
}
