/*
 * Swings the gizmo back and forth along world X, up to displacement units on either side of its
 * starting position.
 */
using UnityEngine;

public class LateralMovementBehaviour : MonoBehaviour {
	
	
	public Transform positionGizmo;
	/// <summary>
	/// These are static, so every instance shares them.
	/// </summary>
	public static float displacement = 4;
	public static float timeMultiplier = 2;
	
	private Vector3 posA;
	private Vector3 posB;
	
	
	// Use this for initialization
	void Start () {
		posA = positionGizmo.position - Vector3.right * displacement;
		posB = positionGizmo.position + Vector3.right * displacement;
	}
	
	// Update is called once per frame
	void Update () {
		
		// PingPong runs 0 to 1 and back; with a multiplier of 2 each leg takes 0.5 s, giving a
		// full cycle of 1 s.
		positionGizmo.transform.position = Vector3.Lerp( posA, posB, Mathf.PingPong( Time.time * timeMultiplier , 1 ) );
		
		
	}
}
