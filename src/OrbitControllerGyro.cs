/*
 * Gyro mode: turns this camera rig every frame with the device's gyroscope attitude, converted
 * from the device's right-handed frame to the scene's, with the device held upright as forward.
 */
using UnityEngine;

public class OrbitControllerGyro : MonoBehaviour
{
	void Start()
	{
		Input.gyro.enabled = true;
	}

	void Update()
	{
		Quaternion attitude = Input.gyro.attitude;
		transform.localRotation = Quaternion.Euler(90, 0, 0) * new Quaternion(attitude.x, attitude.y, -attitude.z, -attitude.w);
	}
}
