/*
 * Component with no behaviour: Start and Update are empty.
 */
using UnityEngine;

public class PlaneMovementController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
