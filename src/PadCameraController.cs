/*
 * With GameStats.useGamePad set, destroys the gyro controller and turns rotateX and rotateY from
 * pad input; otherwise destroys the pad and its own object. Pitch is kept inside plus or minus
 * xLimit degrees by a running total, while yaw turns freely around world up.
 */
using UnityEngine;

public class PadCameraController : MonoBehaviour, I_VirtualPadListener
{

	public OrbitControllerGyro gyro;
	public VirtualPadController virtualPad;
	public Transform rotateX;
	public Transform rotateY;
	
	private float accumulatedRotationX;
	public float xLimit = 80;

	void Awake ()
	{
		if (!GameStats.useGamePad) {
			Destroy(virtualPad.gameObject);
			Destroy(gameObject);
		} else {
			Destroy(gyro);
			virtualPad.NotifyMeEvent(this);
		}
	}


	public void NewPadPosition (Vector2 pos)
	{
		if (pos.y > 0) {
			if (accumulatedRotationX + pos.y < xLimit) {
				rotateX.Rotate (Vector3.right * -pos.y);
				accumulatedRotationX += pos.y;
			}
		} else {
			if (accumulatedRotationX + pos.y > -xLimit) {
				rotateX.Rotate (Vector3.right * -pos.y);
				accumulatedRotationX += pos.y;
			}
		}

		rotateY.Rotate (Vector3.up * pos.x, Space.World);
	}

	public float Fire01 ()
	{
		return 0;
	}

}
