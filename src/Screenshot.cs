/*
 * Saves a screen capture with the HUD hidden. TakeScreenshot plays a sound and starts the
 * coroutine, and canBeUsed blocks a second capture until the image is stored.
 */
using UnityEngine;
using System.Collections;

public class Screenshot : MonoBehaviour 
{
    public GameObject hud;

	public AudioClip soundToPlay;

	public ImagesScript imageSaver;

	public bool canBeUsed = true;

	public void TakeScreenshot()
	{
		if(canBeUsed)
		{
			SoundCenter.PlayOneShoot(soundToPlay);
			canBeUsed = false;
			StartCoroutine (ScreenShot()); 
		}
	}


	public IEnumerator ScreenShot()
	{
		// hide hud
		hud.SetActive(false);
		// ReadPixels needs the rendered frame, and waiting here keeps the just-hidden HUD out of
		// it.
		yield return new WaitForEndOfFrame();
		Texture2D tex = new Texture2D(Screen.width, Screen.height);
		tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height),0,0);
		tex.Apply();

		imageSaver.StoreImageToGallery(tex); // save img local directory

		// show hud
		hud.SetActive(true);
		canBeUsed = true;
	}
}
