/*
 * Loads a scene by name through Application.LoadLevel, as an instance method that UI events can
 * call.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

	public void LoadNewScene(string scene)
	{
		Application.LoadLevel(scene);
	}
}
