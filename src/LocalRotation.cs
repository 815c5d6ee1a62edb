/*
 * Spins the object about its local x axis. The static rate is shared by every instance.
 */
using UnityEngine;

public class LocalRotation : MonoBehaviour {

	public static Vector3 degreesPerSecond = new Vector3(180f,0f,0f);
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(degreesPerSecond * Time.deltaTime);
	}
}
