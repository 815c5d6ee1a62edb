/*
 * Keeps either the two stereo cameras or the full-screen camera active at start, based on
 * GameStats.stereoMode, then removes this component.
 */
using UnityEngine;

public class FullScreenOrStereo : MonoBehaviour {

	public GameObject camL; 
	public GameObject camR;
	public GameObject camFull;

	void Start () {
	
		if( GameStats.stereoMode )
		{
			camFull.SetActive(false);
		}
		else
		{
			camL.SetActive(false);	
			camR.SetActive(false);			
		}
		
		Destroy (this);
		
	}
}
