/*
 * Turns the object toward the target's position as it stood when Set was called, easing over two
 * seconds, then snapping exactly and disabling itself until the next Set.
 */
using UnityEngine;

public class LookToTransformDiamond : MonoBehaviour
{
	private static float timeMultiplier = 0.5f;
	
	private float accumulatedTime;
	private Vector3 lookToVector;
	
	void Awake ()
	{
		enabled = false;
	}
	
	public void Set (Transform tf)
	{
		lookToVector = tf.position - transform.position;
		accumulatedTime = 0;
		
		enabled = true;
	}
	
	void Update ()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;
		
		if (accumulatedTime >= 1) {
			transform.rotation = Quaternion.LookRotation (lookToVector);
			enabled = false;
		} else {
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (lookToVector), accumulatedTime);
		}
	}
}
