/*
 * Each time the component is enabled, copies the gyro angles into the reference transform. Every
 * frame it stores the reference minus the current gyro angles, passed through
 * UtilsAngles.ConvertAngles, in diff.
 */
using UnityEngine;

public class OrientationDiffController : MonoBehaviour 
{
	public Transform initialOrientation;
	public Transform gyroOrientation;
	
	public Vector3 diff;
	
	
	
	void OnEnable()
	{
		initialOrientation.eulerAngles = gyroOrientation.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		diff = UtilsAngles.ConvertAngles( initialOrientation.eulerAngles - gyroOrientation.eulerAngles );
		
	}
}
