/*
 * Scrolls the _DispTex offset along x, wrapping every second, and zeroes it in Awake and
 * OnDestroy.
 */
using UnityEngine;

public class TextureCycle : MonoBehaviour {

	public Material mat;
		
	void Awake(){
		mat.SetTextureOffset("_DispTex",Vector2.zero);		
	}

	void Update () {
		mat.SetTextureOffset("_DispTex",new Vector2(Mathf.Repeat(Time.time,1),0f));
	}
	
	void OnDestroy(){
		mat.SetTextureOffset("_DispTex",Vector2.zero);				
	}
}
