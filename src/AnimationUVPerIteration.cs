/*
 * Scrolls a material's texture offset along direction, one full turn per iteration, for the
 * iterations given to Set, then resets the offset, tells the listener and stops. Enabled only
 * while scrolling.
 */
using UnityEngine;

public class AnimationUVPerIteration : MonoBehaviour
{
	public Renderer rend;
	public string textureName = "_MainTex";
	public Vector2 direction = new Vector2(0, 1);
	public float secondsPerIteration = 0.2f;

	private I_AnimationUV listener;
	private Material mat;
	private int iterations;
	private float accumulatedTime;

	void Awake()
	{
		enabled = false;
	}

	public void Set(int numberIterations, I_AnimationUV ntfMe)
	{
		mat = rend.material;
		iterations = numberIterations;
		listener = ntfMe;
		accumulatedTime = 0;
		enabled = true;
	}

	void Update()
	{
		accumulatedTime += Time.deltaTime / secondsPerIteration;

		if(accumulatedTime >= iterations)
		{
			mat.SetTextureOffset(textureName, Vector2.zero);
			enabled = false;
			listener.AnimationUVEnd();
		}
		else
		{
			mat.SetTextureOffset(textureName, direction * Mathf.Repeat(accumulatedTime, 1));
		}
	}
}
