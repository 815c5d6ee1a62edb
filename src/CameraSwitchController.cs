/*
 * Checks two configurable keys every frame and asks the switcher to step to the previous or next
 * view.
 */
using UnityEngine;

public class CameraSwitchController : MonoBehaviour {

	public CamerasSwitch switcher;
	
	public KeyCode keyCodePrevious;
	public KeyCode keyCodeNext;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown(keyCodePrevious)){
			switcher.moveToPrevious();
		}
		
		if (Input.GetKeyDown(keyCodeNext)){
			switcher.moveToNext();
		}
	}
}
