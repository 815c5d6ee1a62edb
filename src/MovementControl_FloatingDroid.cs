/*
 * Drives a floating droid through random hops. Its speed is drawn once at Awake from 2 to 8 units
 * per second. Each hop goes to a random point in a box 100 wide, 8 high and 100 deep, and the next
 * hop is scheduled after the current hop's duration plus 4 to 10 seconds.
 */
using UnityEngine;

public class MovementControl_FloatingDroid : PC_MovementControlNextPositionOnTime
{
	protected static Vector2 minMaxUnitsPerSecond = new Vector2 (2, 8);
	protected static Vector3 minPosition = new Vector3(-50, 0, -50);
	protected static Vector3 maxPosition = new Vector3(50, 8, 50);
	protected static Vector2 minMaxSecondsBetweenMovements = new Vector2(4, 10);



	protected override void ParametersInitialization () {
		unitsPerSecond = Random.Range(minMaxUnitsPerSecond.x, minMaxUnitsPerSecond.y);
	}

	protected override float PerformMovement () {
		return movementScript.MoveToNewDestiny (unitsPerSecond, goToMove, goToMove.position, Utilites.generateNewPosition(minPosition, maxPosition));
	}

	protected override void WaitForNextMovement (float secondsToCompleteCurrentMovement) {
		WaitForNextMovementOnTime(secondsToCompleteCurrentMovement, minMaxSecondsBetweenMovements);
	}

	/// <summary>
	/// Start fires the first hop; every later hop comes from the Invoke in
	/// WaitForNextMovementOnTime.
	/// </summary>
	private void Start () {
		MoveToNewDestiny ();
	}


}
