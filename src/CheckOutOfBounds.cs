using UnityEngine;

public class CheckOutOfBounds : MonoBehaviour
{

	public static LayerMask activeZoneLayer = LayerMask.NameToLayer ("ActionZone");

	private I_NotifyEvent listener;

	public void SetEventListener (I_NotifyEvent list)
	{
		listener = list;
	}

	public void OnTriggerExit (Collider col)
	{
		if (col.gameObject.layer == (int)activeZoneLayer) {
			listener.OutOfBounds ();
		}
	}
}
