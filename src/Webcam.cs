/*
 * At Start, opens the default webcam as a texture, shows it on this object's renderer and on each
 * listed mesh renderer, and plays it; the feed is stopped when the object is destroyed.
 */
using UnityEngine;

public class Webcam : MonoBehaviour
{
	public MeshRenderer[] UseWebcamTexture;
	
	private WebCamTexture webcamTexture;
	
	private void Start (){
		webcamTexture = new WebCamTexture();
		
		foreach (MeshRenderer mr in UseWebcamTexture)
			mr.material.mainTexture = webcamTexture;
		
		renderer.material.mainTexture = webcamTexture;
		webcamTexture.Play();
	}

	private void OnGUI (){
		
	}
	
	private void OnDestroy(){
		webcamTexture.Stop();
	}
}
