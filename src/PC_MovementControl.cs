/*
 * Base for movement controllers. Awake runs the subclass's parameter setup, and MoveToNewDestiny
 * asks PerformMovement for a trip's duration in seconds, then hands that duration to
 * WaitForNextMovement. The defaults do nothing and return zero.
 */
using UnityEngine;

public class PC_MovementControl : MonoBehaviour
{
	public PC_MovementStyle movementScript;
	public Transform goToMove;
	protected float unitsPerSecond;


	private void Awake(){
		ParametersInitialization ();
	}

	protected virtual void ParametersInitialization(){}


	protected void MoveToNewDestiny () {
		float secondsToCompleteCurrentMovement = PerformMovement ();
		WaitForNextMovement (secondsToCompleteCurrentMovement);
	}

	protected virtual float PerformMovement(){
		return 0;
	}

	protected virtual void WaitForNextMovement(float secondsToCompleteCurrentMovement) {}



}
