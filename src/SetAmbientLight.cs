/*
 * Sets the scene's ambient light, either to the colour set on the component or to a colour passed
 * in.
 */
using UnityEngine;

public class SetAmbientLight : MonoBehaviour {
	
	public Color color;
	
	public void KeepAwake(){
		RenderSettings.ambientLight = this.color;
	}

	public void Set(Color col){
		RenderSettings.ambientLight = col;
	}
}
