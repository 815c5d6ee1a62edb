/*
 * Move steps the object forward along its local axis by Time.deltaTime.
 */
using UnityEngine;

public class test02b : MonoBehaviour {
	
	public void Move () {
	
		transform.Translate( Vector3.forward * Time.deltaTime);
	}
}
