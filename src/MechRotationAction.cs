/*
 * Turns a transform about the vertical axis toward a new heading at a fixed time per degree.
 * SetNewDirection records the start and target rotations, computes the duration and turns the
 * component on; Update then slerps each frame and turns it off again on arrival.
 */
using UnityEngine;

/// <summary>
/// Stays disabled between turns, so Update only runs while a rotation is in progress.
/// </summary>
public class MechRotationAction : MonoBehaviour {
	public Transform tfToRotate;
	public float secondsPerDegree=0.2f;

	Quaternion initialRot;
	Quaternion destinyRot;

	float accumulatedTime;
	float timeMultiplier;

	void Awake()
	{
		enabled = false;
	}
	public void SetNewDirection(Quaternion newDir)
	{
		initialRot=tfToRotate.rotation;
		// Keeps only the yaw of the requested direction, so pitch and roll of the target rotation
		// are always zero.
		destinyRot.eulerAngles=new Vector3(0,newDir.eulerAngles.y,0);
		float rotateDegrees = Mathf.Abs(destinyRot.eulerAngles.y-initialRot.eulerAngles.y);

		Debug.LogError(initialRot.eulerAngles.y);
		Debug.LogError(destinyRot.eulerAngles.y);
		Debug.LogError(rotateDegrees);
		// Takes the shorter way round: a 350 degree difference counts as 10 degrees.
		if (rotateDegrees>180)
		{
			rotateDegrees=360-rotateDegrees;
		}

		accumulatedTime=0;
		// Converts degrees into a per-second progress rate: 90 degrees at 0.2 s per degree lasts
		// 18 s, so the multiplier is 1/18.
		timeMultiplier=1.0f / (rotateDegrees*secondsPerDegree);

		enabled = true;
	}
	void Update () {
		accumulatedTime+=Time.deltaTime*timeMultiplier;
		if (accumulatedTime >=1)
		{
			accumulatedTime=1;
			tfToRotate.rotation=Quaternion.Slerp(initialRot,destinyRot,accumulatedTime);
			enabled=false;
		}
		else
		{
			tfToRotate.rotation=Quaternion.Slerp(initialRot,destinyRot,accumulatedTime);
		}
	}
}
