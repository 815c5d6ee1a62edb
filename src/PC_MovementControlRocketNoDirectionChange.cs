using UnityEngine;

public class PC_MovementControlRocketNoDirectionChange : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
