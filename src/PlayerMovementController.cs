/*
 * Moves the player rig along a curve through its TranslateOrbeCurved, which tells the listener
 * given to Move when the rig arrives.
 */
using UnityEngine;

public class PlayerMovementController : MonoBehaviour
{
	public TranslateOrbeCurved translateOrbeCurved;

	public void Move(Vector3 anchor, Vector3 destiny, I_NotifyEvent listener)
	{
		translateOrbeCurved.SetEventListener(listener);
		translateOrbeCurved.Set(anchor, destiny);
	}
}
