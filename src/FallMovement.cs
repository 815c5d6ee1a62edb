/*
 * Moves the object straight down in world space at the weapon velocity, which Start reads once.
 */
using UnityEngine;

public class FallMovement : MonoBehaviour {

	public PC_WeaponDataProvider dataProvider;
	Vector3 direction;
	
	void Start () {
		direction = Vector3.down*dataProvider.WeaponVelocity();
	}

	// Update is called once per frame
	void Update () {
		transform.position += direction*Time.deltaTime;
	}
}
