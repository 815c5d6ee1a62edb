/*
 * Destroys the object secondsToDie seconds after Start.
 */
using UnityEngine;

public class DieAfterSeconds : MonoBehaviour {

	public float secondsToDie;
	
	void Start () {
		Destroy(gameObject,secondsToDie);
	}
}
