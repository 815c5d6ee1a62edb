/*
 * Scales the object toward destiny once Execute enables it, over secondsToComplete or one second
 * by default. At the end it sets the exact scale and disables itself.
 */
using UnityEngine;

public class TweenSize : MonoBehaviour
{
	private float timeMultiplier;
	private float accumulatedTime;

	private Vector3 destiny;

	void Awake ()
	{
		enabled = false;
	}

	public void Execute (Vector3 dest)
	{
		destiny = dest;

		accumulatedTime = 0;
		timeMultiplier = 1;

		enabled = true;
	}
	
	public void Execute (Vector3 dest, float secondsToComplete)
	{
		destiny = dest;

		accumulatedTime = 0;
		timeMultiplier = 1f / secondsToComplete;

		enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;
		
		if (accumulatedTime >= 1) {
			transform.localScale = destiny;
			enabled = false;
		} else {
			// This lerps from the current scale rather than a stored start, with a growing t, so
			// most of the change happens early.
			transform.localScale = Vector3.Lerp (transform.localScale, destiny, accumulatedTime);
		}
	}
}
