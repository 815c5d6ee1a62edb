/*
 * Each frame, faces the target given to SetTarget, then moves forward in the same way as
 * StraightMovement.
 */
using UnityEngine;

public class StraightSeekerMovement : StraightMovement {

	Transform targetEnemy;
	
	public void SetTarget(Transform target){
		targetEnemy = target;
	}
	
	// Update is called once per frame
	void Update () {
		SeekDirection();
		MoveStraight();	
	}
	
	protected void SeekDirection(){
		transform.LookAt(targetEnemy);	
	}	
}
