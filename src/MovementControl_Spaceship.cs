/*
 * At Start, sends a ship to a random point with x from -50 to 50, y from 20 to 60 and z from -500
 * to 50, at a speed of 15 to 30 units per second drawn at Awake. The base WaitForNextMovement
 * schedules nothing, so only this one move is made.
 */
using UnityEngine;

public class MovementControl_Spaceship : PC_MovementControl
{
	
	protected static Vector2 minMaxUnitsPerSecond = new Vector2 (15, 30);
	protected static Vector3 minPosition = new Vector3(-50, 20, -500);
	protected static Vector3 maxPosition = new Vector3(50, 60, 50);
	protected override void ParametersInitialization () {
		unitsPerSecond = Random.Range(minMaxUnitsPerSecond.x, minMaxUnitsPerSecond.y);
	}

	protected override float PerformMovement () {
		return movementScript.MoveToNewDestiny (unitsPerSecond, goToMove, goToMove.position, Utilites.generateNewPosition(minPosition, maxPosition));
	}

	private void Start () {
		MoveToNewDestiny ();
	}
}
