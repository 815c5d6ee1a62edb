/*
 * Base for demo screens that reloads the main scene when Escape (the Android back key) is pressed.
 */
using UnityEngine;
/**
	This base class is used to go back to the main scene by pressing ESC (more convenient when testing in the editor).
**/
public class BaseBackScript : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("_MainScene");
		}
	}
}
