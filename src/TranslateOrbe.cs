/*
 * Straight counterpart of TranslateOrbeCurved: Set flies from the current position to the
 * destination in a straight line, at a fixed time per distance unit, then tells the listener
 * given to NotifyMe. Disabled while idle.
 */
using UnityEngine;

public class TranslateOrbe : MonoBehaviour
{
	public Vector3 origin;
	public Vector3 destiny;
	public I_NotifyEvent eventListener;

	public float accumulatedTime;
	public float timeMultiplier;
	static float secondsPerDistanceUnit = 0.1f;

	void Awake()
	{
		enabled = false;
	}

	public void NotifyMe(I_NotifyEvent ntfMe)
	{
		eventListener = ntfMe;
	}

	public void Set(Vector3 dest)
	{
		origin = transform.position;
		destiny = dest;
		accumulatedTime = 0;
		timeMultiplier =
			1 / (Vector3.Distance(origin, destiny) *
			secondsPerDistanceUnit);
		enabled = true;
	}

	void Update()
	{
		accumulatedTime += (Time.deltaTime * timeMultiplier);

		if (accumulatedTime >= 1)
		{
			transform.position = destiny;
			enabled = false;

			if (eventListener != null)
			{
				eventListener.MovementFinished();
			}
		}
		else
		{
			transform.position = Vector3.Lerp(origin, destiny, accumulatedTime);
		}
	}
}
