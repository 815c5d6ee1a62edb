/*
 * Full-screen fade: Set tweens the colour of a UI graphic from its current colour to the one
 * given over the seconds given. It is enabled only while tweening, and a fade that ends fully
 * transparent switches its object off, so callers switch it back on before fading in again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorTween : MonoBehaviour
{
	public Graphic graphic;

	private Color initialColor;
	private Color finalColor;

	private float accumulatedTime;
	private float timeMultiplier;

	void Awake ()
	{
		enabled = false;
	}

	public void Set (Color dest, float secondsToComplete)
	{
		initialColor = graphic.color;
		finalColor = dest;

		accumulatedTime = 0;
		timeMultiplier = 1f / secondsToComplete;

		enabled = true;
	}

	void Update ()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;

		if (accumulatedTime >= 1)
		{
			graphic.color = finalColor;
			enabled = false;
			if (finalColor.a == 0)
			{
				gameObject.SetActive(false);
			}
		}
		else
		{
			graphic.color = Color.Lerp(initialColor, finalColor, accumulatedTime);
		}
	}
}
