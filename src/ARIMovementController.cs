/*
 * Moves the orb. SetDestiny and SetPosition pass a start point, an end point and a per-unit speed,
 * scaled by scaleCorrector, to move, and pass an orientation to rotate. SetDestiny disables the
 * collider when a new destination starts. MovementFinished re-enables it, and move calls it back
 * because Start registers this object as its listener. lastDestiny makes a repeated request for
 * the same point change only lookToTarget.
 */
using UnityEngine;

public class ARIMovementController : MonoBehaviour, I_NotifyEvent {

	public Transform scaleCorrector;
	public TranslateOrbeCurved move;
	public RotateOrbe rotate;
	public LookTo lookToTarget; 
	public float secondsPerUnit = 0.2f;//this parameter is divided by the orbe scale
	public Collider col;

	/// <summary>
	/// Starts as Vector3.zero, so a first SetDestiny to the origin only toggles lookToTarget.
	/// </summary>
	private Vector3 lastDestiny;

	// Use this for initialization
	void Start () {
		move.SetEventListener(this);
	}

	public void SetDestiny(Vector3 dest, bool lookToPlayer, bool useAnchor)
	{
		if(lookToPlayer)
		{
			lookToTarget.enabled = true;
		}
		else
		{
			lookToTarget.enabled = false;
		}
		if(dest != lastDestiny)
		{
			col.enabled = false;
			lastDestiny = dest;
			float time;
			Vector3 intermediateAhcor;
			if(useAnchor)
			{
				intermediateAhcor = DecideAnchor(dest);
				// Example: 3 units to the anchor plus 1 more, secondsPerUnit 0.2 and scale 2 give
				// (4 * 0.2) / 2 = 0.4 s. Only the rotation uses this value, at half, so it turns
				// in 0.2 s.
				time = ((Vector3.Distance(transform.position, intermediateAhcor) + Vector3.Distance(intermediateAhcor, dest)) * secondsPerUnit) / scaleCorrector.localScale.x;

			}
			else
			{
				intermediateAhcor = transform.position;
				time = (Vector3.Distance(intermediateAhcor, dest) * secondsPerUnit) / scaleCorrector.localScale.x;
			}
			move.Set(intermediateAhcor, dest, secondsPerUnit/ scaleCorrector.localScale.x);

			if(lookToPlayer)
			{
				// Faces the direction toward the world origin.
				rotate.Set(Quaternion.LookRotation(-transform.position), time * 0.5f);
			}
			else
			{
				rotate.Set(Quaternion.LookRotation(dest - transform.position), time * 0.5f);
			}

		}
	}

	public void SetPosition(Vector3 pos, bool lookToPlayer)
	{
		if(lookToPlayer)
		{
			lookToTarget.enabled = true;
		}
		else
		{
			lookToTarget.enabled = false;
		}
		move.Set(pos, pos, secondsPerUnit/ scaleCorrector.localScale.x);
		if(lookToPlayer)
		{
			//only changes orientation to point to player
			rotate.Set(Quaternion.LookRotation(-transform.position), 0.05f);
		}
	}

	public Vector3 DecideAnchor(Vector3 dest)
	{
		// A quarter of the straight distance becomes the anchor's absolute x, or z in the next
		// branch, while the destination's other coordinates are kept.
		if(Mathf.Abs(transform.position.x - dest.x) > 0.05f)
		{
			return new Vector3(Vector3.Distance(transform.position, dest)/4, dest.y, dest.z);
		}
		else if(Mathf.Abs(transform.position.z - dest.z) > 0.05f)
		{
			return new Vector3(dest.x, dest.y, Vector3.Distance(transform.position, dest)/4);
		}
		else
		{
			if(Random.value > 0.5f)
			{
				return new Vector3(dest.x, dest.y, transform.position.z);
			}
			else
			{
				return new Vector3(transform.position.x, dest.y, dest.z);
			}
		}
	}

	public void MovementFinished()
	{
		col.enabled = true;
	}

	public void OutOfBounds()
	{
		
	}
}
