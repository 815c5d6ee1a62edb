/*
 * A pair of floats set in the inspector or by code: Distance is max minus min, and Clamp keeps a
 * value between the two, whichever is larger.
 */
using UnityEngine;

[System.Serializable]
public class RangeFloat
{
	public float min;
	public float max;

	public RangeFloat(float a, float b)
	{
		min = a;
		max = b;
	}

	public float Distance()
	{
		return max - min;
	}

	public float Clamp(float value)
	{
		return Mathf.Clamp(value, Mathf.Min(min, max), Mathf.Max(min, max));
	}
}
