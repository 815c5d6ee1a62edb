using UnityEngine;

public class NeverSleep : MonoBehaviour {

	void Start () {
	
		Screen.sleepTimeout = -1;
		Destroy (this);
		
	}
}
