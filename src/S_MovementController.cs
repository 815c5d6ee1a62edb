using UnityEngine;

/// <summary>
/// Static helpers that sample an animation curve at a time value and place the result on one axis
/// or along a direction.
/// </summary>
public class S_MovementController : MonoBehaviour {
	static Vector2 tempLerp;

	public static Vector3 EvaluateX(float at, AnimationCurve curve)
	{
		return new Vector3(curve.Evaluate(at),0,0);

	}
	public static Vector3 EvaluateY(float at, AnimationCurve curve)
	{

		return new Vector3(0,curve.Evaluate(at),0);
	}
	public static Vector3 EvaluateZ(float at, AnimationCurve curve)
	{
		return new Vector3(0,0,curve.Evaluate(at));
	}
	/// <summary>
	/// Scales the direction by the curve value: a sample of 2 with direction (0,1,0) gives (0,2,0).
	/// </summary>
	public static Vector3 EvaluateVDIR(float at, AnimationCurve curve,Vector3 direction)
	{
		return direction*curve.Evaluate(at);

	}
}
