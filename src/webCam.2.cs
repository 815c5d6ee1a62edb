/*
 * Starts the default webcam into the material's main texture on Start and stops it when the
 * component is destroyed.
 */
using UnityEngine;

public class webCam : MonoBehaviour
{
	[SerializeField] public Material mat;
	WebCamTexture wctex;
	private Texture texture;
	private Rect rect;

	void Start()
	{
		wctex = new WebCamTexture();
		mat.mainTexture = wctex;
		wctex.Play();
	}

	public void OnDestroy()
	{
		wctex.Stop();
	}

}
