/*
 * Stops the screen from sleeping at start, then removes this component.
 */
using UnityEngine;

public class NeverSleep : MonoBehaviour {

	void Start () {
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Destroy (this);
		
	}
}
