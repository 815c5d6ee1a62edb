/*
 * Abstract mover whose return value callers treat as the move's duration in seconds.
 */
using UnityEngine;

public abstract class PC_MovementStyle : MonoBehaviour
{	
	public abstract float MoveToNewDestiny(float unitsPerSecond, Transform newGoToMove, Vector3 posIni, Vector3 posDest);
}
