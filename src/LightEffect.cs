/*
 * Scrolls the texture offsets of four materials horizontally to animate a light beam. The X
 * offsets advance 0.2 per second and wrap within 0 to 1, so a full cycle takes 5 seconds. The
 * first two materials move their emission noise one way, and the last two move their main texture
 * the opposite way. accumulatedTime only decides when NewDestiny records the first two materials'
 * current noise offsets, which happens every tenth of a second.
 */
using UnityEngine;


public class LightEffect : MonoBehaviour {

	/// <summary>
	/// Needs at least four entries; the offsets change on the materials themselves, so every
	/// renderer sharing them scrolls too.
	/// </summary>
	public Material[] lightMaterials;

	public Vector2 nextValueInside;
	public Vector2 nextValueOutside;
	public Vector2 initialValueInside;
	public Vector2 initialValueOutside;

	public Vector2 initialValueInsideXopp;
	public Vector2 initialValueOutsideXopp;


	public float secondsToCompletePerUnit;
	float accumulatedTime;

	float timeMultiplier;

	float xoffInside;
	float xoffOutside;
	float xMovementPerSecondInside = 0.2f;
	float xMovementPerSecondOutside = 0.2f;

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	void Awake()
	{
		timeMultiplier = 10.0f;
		NewDestiny();
	}


	void NewDestiny()
	{
		accumulatedTime = 0.0f;

		initialValueInside = lightMaterials[0].GetTextureOffset("_EmissionNoise");
		initialValueOutside = lightMaterials[1].GetTextureOffset("_EmissionNoise");

		initialValueInsideXopp = new Vector2(0,0);
		initialValueOutsideXopp = new Vector2(0,0);
	}



	// Update is called once per frame
	void Update () 
	{
		accumulatedTime+= Time.deltaTime*timeMultiplier;

		xoffInside+= Time.deltaTime * xMovementPerSecondInside;
		xoffOutside+= Time.deltaTime * xMovementPerSecondOutside;
		xoffInside = Mathf.Repeat(xoffInside,1);
		xoffOutside = Mathf.Repeat(xoffOutside,1);

		if(accumulatedTime >= 1)
		{
			//Llega a su sitio final.
			lightMaterials[0].SetTextureOffset("_EmissionNoise", new Vector2(xoffOutside,0));
			lightMaterials[1].SetTextureOffset("_EmissionNoise", new Vector2(xoffInside,0));
			
			lightMaterials[2].SetTextureOffset("_MainTex", new Vector2(-xoffOutside,0));
			lightMaterials[3].SetTextureOffset("_MainTex", new Vector2(-xoffInside,0));
			NewDestiny();
		}else
		{
			lightMaterials[0].SetTextureOffset("_EmissionNoise",new Vector2(xoffOutside,0));
			lightMaterials[1].SetTextureOffset("_EmissionNoise",new Vector2(xoffInside,0));
			
			lightMaterials[2].SetTextureOffset("_MainTex", new Vector2(-xoffOutside,0));
			lightMaterials[3].SetTextureOffset("_MainTex", new Vector2(-xoffInside,0));
		}
		
	}


}
