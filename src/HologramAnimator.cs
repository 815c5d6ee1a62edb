/*
 * Shows and hides the hologram holder: Appear scales it up to visibleScale and Dissappear down to
 * nothing over secondsToComplete; Reset hides it at once. Enabled only while scaling.
 */
using UnityEngine;

public class HologramAnimator : MonoBehaviour
{
	public Transform holder;
	public Vector3 visibleScale = Vector3.one;
	public float secondsToComplete = 0.5f;

	private Vector3 initialScale;
	private Vector3 finalScale;

	private float accumulatedTime;
	private float timeMultiplier;

	public void Reset()
	{
		holder.localScale = Vector3.zero;
		finalScale = Vector3.zero;
		accumulatedTime = 1;
		enabled = false;
	}

	public void Appear()
	{
		ScaleTo(visibleScale);
	}

	public void Dissappear()
	{
		ScaleTo(Vector3.zero);
	}

	void ScaleTo(Vector3 scale)
	{
		initialScale = holder.localScale;
		finalScale = scale;
		accumulatedTime = 0;
		timeMultiplier = 1f / secondsToComplete;
		enabled = true;
	}

	void Update()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;

		if(accumulatedTime >= 1)
		{
			holder.localScale = finalScale;
			enabled = false;
		}
		else
		{
			holder.localScale = Vector3.Lerp(initialScale, finalScale, accumulatedTime);
		}
	}
}
