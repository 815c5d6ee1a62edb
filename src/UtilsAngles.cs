/*
 * Angle helpers: ConvertAngles wraps each Euler component into (-180, 180], so 270 reads as -90.
 */
using UnityEngine;

public static class UtilsAngles
{
	public static Vector3 ConvertAngles(Vector3 angles)
	{
		return new Vector3(ConvertAngle(angles.x), ConvertAngle(angles.y), ConvertAngle(angles.z));
	}

	static float ConvertAngle(float angle)
	{
		angle = angle % 360;
		if(angle > 180)
		{
			angle -= 360;
		}
		else if(angle <= -180)
		{
			angle += 360;
		}
		return angle;
	}
}
