/*
 * Fades the renderer's material from its color at Execute time to finalColor. It then sets
 * finalColor exactly, disables itself and, if destroyOnFinish is set, removes this component.
 */
using UnityEngine;

public class TweenColor : MonoBehaviour
{

	public bool destroyOnFinish;
	
	public Renderer rend;

	private float timeMultiplier;
	private float accumulatedTime;

	public Color finalColor;
	private Color initialColor;

	private Material mat;

	void Awake ()
	{
		// Reading rend.material gives this renderer its own material instance, so fades do not
		// touch other objects sharing the asset.
		mat = rend.material;

		enabled = false;
	}

	public void Execute (float secondsToComplete)
	{
		initialColor = mat.color;

		accumulatedTime = 0;
		timeMultiplier = 1f / secondsToComplete;

		enabled = true;
	}

	public void Execute (Color dest)
	{
		initialColor = mat.color;
		finalColor = dest;
		
		accumulatedTime = 0;
		timeMultiplier = 1f;
		
		enabled = true;
	}

	public void Execute (Color dest, float secondsToComplete)
	{
		initialColor = mat.color;
		finalColor = dest;

		accumulatedTime = 0;
		timeMultiplier = 1f / secondsToComplete;
		
		enabled = true;
	}

	
	// Update is called once per frame
	void Update ()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;

		if (accumulatedTime >= 1) {
			mat.color = finalColor;
			enabled = false;
			if (destroyOnFinish) {
				Destroy (this);
			}
		} else {
			mat.color = Color.Lerp (initialColor, finalColor, accumulatedTime);
		}
	}
}
