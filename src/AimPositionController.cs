/*
 * Moves this object across the span between two marker transforms as orientation offsets change:
 * Start turns the angle ranges into units-per-degree factors, and Update scales the offsets and
 * clamps them to the span.
 */
using UnityEngine;

public class AimPositionController : MonoBehaviour
{

	public OrientationDiffController diffControllerX;
	public OrientationDiffController diffControllerY;
	
	public float rangeAngleX = 30.0f;
	public float rangeAngleY = 30.0f;
	
	public Transform leftLimit;
	public Transform rightLimit;
	
	private float correctionFactorX;
	private float correctionFactorZ;
	
	private RangeFloat limitX;
	private RangeFloat limitZ;

	// Use this for initialization
	void Start () 
	{
		limitX = new RangeFloat(leftLimit.position.x, rightLimit.position.x);
		limitZ = new RangeFloat(leftLimit.position.z, rightLimit.position.z);
		
		
		// A swing from -rangeAngleX to +rangeAngleX covers the whole span; if Distance() returns
		// 12 and rangeAngleX is 30, the factor is 0.2 units per degree.
		correctionFactorX = limitX.Distance() / (2 * rangeAngleX);
		correctionFactorZ = limitZ.Distance() / (2 * rangeAngleY);


	}
	
	// Update is called once per frame
	void Update () 
	{		
		Vector3 rp = transform.position;
		
		// The axes cross over: the Y-axis offset, negated, drives x, and the X-axis offset drives
		// z, while y keeps its current value.
		rp.x = -diffControllerY.diff.y * correctionFactorX;
		rp.z = diffControllerX.diff.x * correctionFactorZ;
		
		rp.x = limitX.Clamp(rp.x);
		rp.z = limitZ.Clamp (rp.z);
		
		transform.position = rp;
	}
}
