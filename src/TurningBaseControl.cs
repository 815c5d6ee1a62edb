/*
 * Yaws goToRotate about its local up axis from horizontal mouse motion. Locks the cursor in Start
 * and unlocks it when destroyed.
 */
using UnityEngine;

public class TurningBaseControl : MonoBehaviour {

	public Transform goToRotate;
	
	public float rotation_velocity;
	
	// Use this for initialization
	void Start () {
		Screen.lockCursor = true;
	}
	
	// Update is called once per frame
	void Update () {
		goToRotate.Rotate(Input.GetAxis("Mouse X")*Vector3.up*rotation_velocity*Time.deltaTime);
	}
	
	
	void OnDestroy(){		
		Screen.lockCursor = false;
	}
}
