/*
 * Re-invokes MoveToNewDestiny after the current move's seconds plus a random pause; for example, 3
 * s plus a pause of 4 to 10 s gives 7 to 13 s.
 */
using UnityEngine;

public class PC_MovementControlNextPositionOnTime : PC_MovementControl
{
	
	public void WaitForNextMovementOnTime(float secondsToCompleteCurrentMovement, Vector2 minMaxSecondsBetweenMovements) {
		Invoke ("MoveToNewDestiny", secondsToCompleteCurrentMovement + Random.Range (minMaxSecondsBetweenMovements.x, minMaxSecondsBetweenMovements.y));
	}
	
}
