/*
 * Turns the given transform to face posDest and enables Update, which moves this object's own
 * transform along its local forward at unitsPerSecond with no arrival; it returns 0.
 */
using UnityEngine;

public class MoveStraight : PC_MovementStyle
{
	private Transform goToMove;
	private float accumulatedTime;
	private float timeMultiplier;

	private Vector3 forward;

	private void Awake() {
		enabled = false;
	}

	public override float MoveToNewDestiny(float unitsPerSecond, Transform newGoToMove, Vector3 posIni, Vector3 posDest) {
		goToMove = newGoToMove;
		goToMove.LookAt(posDest);
		forward = Vector3.forward * unitsPerSecond;
		enabled = true;
		return 0;
	}

	private void Update() {
		transform.Translate(forward * Time.deltaTime);
	}
}
