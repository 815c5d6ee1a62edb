/*
 * Draws the texture given to SetWCTexture across a rectangle fixed to the screen size at Start, on
 * every GUI pass, through the material.
 */
using UnityEngine;

public class DrawWebCam : MonoBehaviour
{
	Rect rect;
	public Material mat;
	public Texture tex;

	void Start()
	{
		rect = new Rect(0,0,Screen.width,Screen.height);
	}


	public void SetWCTexture(WebCamTexture wcT)
		{
			tex = wcT;
		
		// Enabling the component lets OnGUI run once a texture has been supplied.
		enabled = true;
	}

	
	void OnGUI()
	{
		Graphics.DrawTexture(rect,tex,mat);
		
	}
}
