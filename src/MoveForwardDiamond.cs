using UnityEngine;

public class MoveForwardDiamond : MonoBehaviour {

	private static Vector3 velocityV3 = new Vector3 (0, 0, 25);


	void Awake ()
	{
		enabled = false;
	}

	public void Set ()
	{
		enabled = true;
	}

	// Update is called once per frame
	void Update () {
		transform.Translate (velocityV3 * Time.deltaTime);
	}
}
