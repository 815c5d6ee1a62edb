/*
 * Once Set enables it, spins the object about its local z axis, ramping speed linearly from 0 to
 * 360 degrees per second over three seconds and then holding it; at 1.5 seconds it turns at 180
 * degrees per second.
 */
using UnityEngine;

public class RotationDiamond : MonoBehaviour
{
	private static float initialDegreesPerSecond = 0;
	private static float objectiveDegreesPerSecond = 360;
	private static Vector3 objectiveDegreesPerSecondV3 = new Vector3 (0, 0, 360);
	private static float timeMultiplier = 1f / 3f;

	private Vector3 currentDegreesPerSecond;
	private float accumulatedTime;

	void Awake ()
	{
		enabled = false;
	}

	public void Set ()
	{
		enabled = true;
	}

	void Update ()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;

		if (accumulatedTime >= 1) {
			accumulatedTime = 1;
			transform.Rotate (objectiveDegreesPerSecondV3 * Time.deltaTime);
		} else {
			transform.Rotate (Vector3.forward * Mathf.Lerp (initialDegreesPerSecond, objectiveDegreesPerSecond, accumulatedTime) * Time.deltaTime);
		}
	}
}
