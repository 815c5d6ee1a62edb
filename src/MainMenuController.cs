/*
 * Chooses the control mode before loading the level. Without a gyroscope it loads at once through
 * LoadLevel(true), the same call LoadPad makes.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour 
{
	public ChangeLevelPrologue changeLevel;
	public Animation anim;

	public bool controlModeAvailable;

	void Awake()
	{
		controlModeAvailable = false;

		// Automatic Level Loading
		if(!SystemInfo.supportsGyroscope)
			changeLevel.LoadLevel(true);
	}
	
	public void LoadPad ()
	{
		changeLevel.LoadLevel(true);
	}
	
	public void LoadGyro ()
	{
		changeLevel.LoadLevel(false);
	}

	public void ShowControlMode () 
	{
		// The flag keeps repeat calls from restarting the animation.
		if (!controlModeAvailable) {
			controlModeAvailable = true;
			anim.Play ();
		}
	}
}
