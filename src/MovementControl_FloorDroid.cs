/*
 * Draws a speed of 1 to 4 units per second at Awake and calls MoveToNewDestiny once at Start,
 * which runs whichever PerformMovement and WaitForNextMovement this class inherits.
 */
using UnityEngine;

public class MovementControl_FloorDroid : PC_MovementControlNextPositionOnTime
{
	protected static Vector2 minMaxUnitsPerSecond = new Vector2 (1, 4);
	protected static Vector3 minPosition = new Vector3(-50, 0, -50);
	protected static Vector3 maxPosition = new Vector3(50, 0, 50);
	protected static Vector2 minMaxSecondsBetweenMovements = new Vector2(4, 10);
	
	protected override void ParametersInitialization () {
		unitsPerSecond = Random.Range(minMaxUnitsPerSecond.x, minMaxUnitsPerSecond.y);
	}

	private void Start() {
		MoveToNewDestiny ();
	}
}
