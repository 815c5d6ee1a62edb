/*
 * Starts the default webcam on Start, shows it as the renderer material's main texture, and stops
 * the camera when the component is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class WebcamControl : MonoBehaviour
{
	public Renderer rend;
	WebCamTexture webcamTexture;

	// Use this for initialization
	void Start ()
	{
		webcamTexture = new WebCamTexture();
		rend.material.mainTexture = webcamTexture;
		webcamTexture.Play();
	}

	void OnDestroy ()
	{
		webcamTexture.Stop();
	}

}
