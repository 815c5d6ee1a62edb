/*
 * Tells its registered listener when a collider on the ActionZone layer leaves this object's
 * trigger. SetEventListener must be called before any such exit happens.
 */
using UnityEngine;

public class CheckOutOfBounds : MonoBehaviour
{

	public static LayerMask activeZoneLayer;

	private I_NotifyEvent listener;

	void Awake ()
	{
		activeZoneLayer = LayerMask.NameToLayer ("ActionZone");
	}

	public void SetEventListener (I_NotifyEvent newListener)
	{
		listener = newListener;
	}

	public void OnTriggerExit (Collider col)
	{
		if (col.gameObject.layer == activeZoneLayer) {
			listener.OutOfBounds ();
		}
	}
}
