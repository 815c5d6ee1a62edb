using UnityEngine;

public class test01b : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
		transform.Translate( Vector3.forward * Time.deltaTime);
	}
}
