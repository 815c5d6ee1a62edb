/*
 * Switches a set of GameObjects and script components on or off together, applying one flag to
 * every listed object and script.
 */
using UnityEngine;

public class POWController : MonoBehaviour
{

	public GameObject[] associatedObjects;
	public MonoBehaviour[] associatedScripts;
	
	public void SetActive (bool active)
	{
		SetAssociatedObjectsActive (active);
	}
	
	private void SetAssociatedObjectsActive (bool active)
	{
		foreach (GameObject go in associatedObjects) {
			go.SetActive (active);
		}
		
		foreach (MonoBehaviour mb in associatedScripts) {
			mb.enabled = active;
		}
	}
}
