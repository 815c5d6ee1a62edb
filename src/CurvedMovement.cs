/*
 * Bobs gizmoPosition vertically around its starting local y by sampling curveToFollow at time
 * times speedMultiplier and scaling the result by curveMultiplier.
 */
using UnityEngine;

public class CurvedMovement : MonoBehaviour {

	public Transform gizmoPosition;
	public float height;
	public float curveMultiplier;
	public float speedMultiplier;
	
	public AnimationCurve curveToFollow;
	private float deviation;
	void Start(){
		height = gizmoPosition.localPosition.y;
	}
	
	void Update () {
		deviation = curveToFollow.Evaluate(Time.time*speedMultiplier)*curveMultiplier;
		gizmoPosition.localPosition = new Vector3(gizmoPosition.localPosition.x,height+deviation,gizmoPosition.localPosition.z);
	}
}
