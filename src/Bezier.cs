/*
 * Quadratic Bezier curve: the point at t (0 to 1) on the curve from origin to destiny bent by
 * anchor.
 */
using UnityEngine;

public static class Bezier
{
	public static Vector3 Evaluate(Vector3 origin, Vector3 anchor, Vector3 destiny, float t)
	{
		float u = 1 - t;
		return u * u * origin + 2 * u * t * anchor + t * t * destiny;
	}
}
