/*
 * Moves the object along its own forward axis at the weapon velocity read once in Start.
 * Subclasses reuse MoveStraight.
 */
using UnityEngine;

public class StraightMovement : MonoBehaviour {

	public PC_WeaponDataProvider dataProvider;
	Vector3 direction;
	
	void Start () {
		direction = Vector3.forward*dataProvider.WeaponVelocity();
	}

	// Update is called once per frame
	void Update () {
		MoveStraight();
	}
	
	protected void MoveStraight(){
		transform.Translate(direction*Time.deltaTime);				
	}
}
