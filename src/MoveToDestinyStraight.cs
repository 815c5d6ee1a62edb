/*
 * MoveToNewDestiny returns the trip's seconds, which are distance over speed. Update then lerps
 * goToMove from posIni to posDest, snapping to posDest and disabling itself on arrival.
 */
using UnityEngine;

public class MoveToDestinyStraight : PC_MovementStyle
{
	
	private Transform goToMove;
	private float accumulatedTime;
	private float timeMultiplier;

	private Vector3 iniPosition;
	private Vector3 desPosition;

	private void Awake() {
		enabled = false;
	}

	public override float MoveToNewDestiny(float unitsPerSecond, Transform newGoToMove, Vector3 posIni, Vector3 posDest) {
		goToMove = newGoToMove;
		iniPosition = posIni;
		desPosition = posDest;
		
		// For example, 10 units at 5 per second gives 2 seconds, so each frame adds deltaTime / 2.
		float totalTime = Vector3.Distance( posDest, posIni ) / unitsPerSecond;
		
		timeMultiplier = 1 / totalTime;
		
		enabled = true;
		
		return totalTime;
	}
	
	private void Update() {
		
		accumulatedTime += Time.deltaTime * timeMultiplier;
		
		if( accumulatedTime >= 1 )
		{
			// MoveToNewDestiny doesn't reset this, so the next trip starts from 0 only because of
			// this line.
			accumulatedTime = 0;
			goToMove.transform.position = desPosition;
			enabled = false;
		}
		else
		{
			goToMove.transform.position = Vector3.Lerp(iniPosition, desPosition, accumulatedTime );
		}	
	}
}
