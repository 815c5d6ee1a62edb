/*
 * Turns its object from its current rotation to a target by spherical interpolation over a set
 * time, running Update only while a turn is in progress.
 */
using UnityEngine;

public class RotateOrbe : MonoBehaviour {

	private static float secondsToComplete = 1.0f;

	public Quaternion origin;
	public Quaternion destiny;

	private float accumulatedTime;
	private float timeMultiplier;

	void Awake () {
		enabled = false;
	}

	public float Set(Quaternion dest){

		origin = transform.rotation;
		destiny = dest;

		timeMultiplier = 1.0f / secondsToComplete;

		accumulatedTime = 0.0f;
		
		enabled = true;

		// The duration is returned so callers can Invoke their follow-up step for when the turn
		// ends.
		return secondsToComplete;
	}


	public float Set(Quaternion dest , float seconds){
		
		origin = transform.rotation;
		destiny = dest;
		
		timeMultiplier = 1.0f / seconds;
		
		accumulatedTime = 0.0f;
		
		enabled = true;
		
		return seconds;
	}
	
	void Update () {

		// Progress runs from 0 to 1: with seconds 2 the multiplier is 0.5, so it reaches 1 after 2
		// seconds.
		accumulatedTime += Time.deltaTime*timeMultiplier;

		if (accumulatedTime >= 1.0f){

			transform.rotation = destiny;

			enabled = false;

		}else {
			transform.rotation = Quaternion.Slerp(origin , destiny , accumulatedTime);
		}

	}
}
