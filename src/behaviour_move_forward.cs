/*
 * Moves along local forward at velocity units per second, as set when Awake runs.
 */
using UnityEngine;

public class behaviour_move_forward : MonoBehaviour
{
    public float velocity;
    Vector3 my_forward;
    
	void Awake ()
    {
        my_forward = Vector3.forward * velocity;
    }
	
    void Update()
    {
        transform.Translate(my_forward * Time.deltaTime);
    }
}
