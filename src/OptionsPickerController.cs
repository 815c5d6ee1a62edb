/*
 * Casts a ray from activationCamera through a fixed screen point against the layer mask. The
 * overload that takes a listener reports to it on every call: NotifyTriggerExit then NotifyTrigger
 * when the hit collider changes, NotifyTrigger alone while it stays the same, and
 * NotifyTriggerExit on a miss.
 */
using UnityEngine;

public class OptionsPickerController : MonoBehaviour {

	public bool stereoscopy;
	public Camera activationCamera;
	public LayerMask layer;
	public float secondsBetweenActivations = 0.2f;
	private Vector2 middlePoint;
	private RaycastHit hit;
	private Collider lastCollider;

	public void SetFullScreen()
	{
		stereoscopy = false;
	}

	public void SetActionCamera(Camera acam)
	{
		activationCamera = acam;
	}


	void Start()
	{
		// Reads the static GameStats.stereoMode once here, not the stereoscopy field.
		if(GameStats.stereoMode)
		{
			// Example: on a 1920x1080 screen stereo mode aims at (480, 540), the centre of the
			// left half.
			middlePoint = new Vector2(Screen.width * 0.25f, Screen.height/2f);
		}
		else
		{
			middlePoint = new Vector2(Screen.width/2, Screen.height/2f);
		}

	}
	
	public void CheckHit(I_TriggerNotification notifyMe)
	{
		if(Physics.Raycast(activationCamera.ScreenPointToRay(middlePoint), out hit, 
		                   Mathf.Infinity, layer))
		{
			if (notifyMe != null)
			{
				if(hit.collider != lastCollider)//no permitir que se repita
				{
					lastCollider = hit.collider;
					notifyMe.NotifyTriggerExit();
					notifyMe.NotifyTrigger(lastCollider);
				}
				else
				{
					lastCollider = hit.collider;
					notifyMe.NotifyTrigger(lastCollider);
				}
			}
		}
		else if (notifyMe != null)
		{
			notifyMe.NotifyTriggerExit();
		}
	}

	public bool CheckHit()
	{
		if(Physics.Raycast(activationCamera.ScreenPointToRay(middlePoint), out hit, 
		                   Mathf.Infinity, layer))
		{
			return true;
		}
		else
		{
			return false;
		}	
	}
	
}
