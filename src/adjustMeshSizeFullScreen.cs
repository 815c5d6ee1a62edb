/*
 * Component whose Start and Update bodies are empty.
 */
using UnityEngine;

public class adjustMeshSizeFullScreen : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
