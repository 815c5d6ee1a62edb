using UnityEngine;

public class LookTo : MonoBehaviour {
	
	public Transform goToLookAt;
	
	// Update is called once per frame
	void Update () {
		transform.LookAt( goToLookAt.position );
	}
	
}
