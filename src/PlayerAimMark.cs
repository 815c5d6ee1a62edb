/*
 * While enabled, checks the gaze through its options picker and tells the listener given to
 * NotifyMe once the player looks at the collider given.
 */
using UnityEngine;

public class PlayerAimMark : MonoBehaviour, I_TriggerNotification
{
	public OptionsPickerController optionsPicker;

	private I_AimMarkedEvent listener;
	private Collider colliderToMark;

	void Awake ()
	{
		enabled = false;
	}

	public void NotifyMe(I_AimMarkedEvent ntfMe, Collider col)
	{
		listener = ntfMe;
		colliderToMark = col;
	}

	void Update ()
	{
		optionsPicker.CheckHit(this);
	}

	public void NotifyTrigger(Collider col)
	{
		if(col == colliderToMark)
		{
			listener.MarkedWithPointer();
		}
	}

	public void NotifyTriggerExit()
	{
	}
}
