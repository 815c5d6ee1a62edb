/*
 * Periodically picks a point, alternating between the far and close boxes and starting with far,
 * then turns toward it for a time that grows with the size of the turn; when that time runs out it
 * disables itself, schedules the next pick after a random pause, and passes progress to synched
 * behaviours.
 */
using UnityEngine;

public class behaviour_look_to_destiny : PC_spaceship_behaviour
{
    public Transform target;
    public Vector3 closeMin, closeMax, farMin, farMax;
    public Vector2 min_rnd_seconds_to_start;
    public Vector2 min_rnd_seconds_to_repeat;
    public float min_seconds, seconds_to_complete_180;
    Vector3 destiny_position;
    Quaternion initial_rot;
    Quaternion destiny_rot;
    float accumulated_time;
    float time_multiplier;
    bool far;
    
	void Awake ()
    {
        if (!synch_with_other_behaviour) Invoke("Init", min_rnd_seconds_to_start.x + Random.value * min_rnd_seconds_to_start.y);
        enabled = false;
    }

    public override void Init()
    {
        accumulated_time = 0;
        DestinyRotationAndVelocity();
        SynchInit();
        if (!synch_with_other_behaviour) enabled = true;
    }

    public override void ExecuteStep(float accumulated_time)
    {
        // The look rotation is rebuilt from the current position each frame and slerped a
        // deltaTime fraction of the way, so the turn eases out and the timer, not arrival, ends
        // the leg.
        destiny_rot = Quaternion.LookRotation(destiny_position  - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, destiny_rot, Time.deltaTime);
    }

	void Update ()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
		if( accumulated_time >= 1)
        {
            accumulated_time = 1;
            Invoke("Init", min_rnd_seconds_to_repeat.x + Random.value * min_rnd_seconds_to_repeat.y);
            enabled = false;
        }
        ExecuteStep(accumulated_time);
        SynchBehaviours(accumulated_time);
	}

    public void DestinyRotationAndVelocity()
    {

        far = !far;
        if(far){
            destiny_position = new Vector3(Random.Range(farMin.x,farMax.x),Random.Range(farMin.y,farMax.y),Random.Range(farMin.z,farMax.z));
        }
        else{
            destiny_position = new Vector3(Random.Range(closeMin.x,closeMax.x),Random.Range(closeMin.y,closeMax.y),Random.Range(closeMin.z,closeMax.z));
        }    
        initial_rot = transform.rotation;
        destiny_rot = Quaternion.LookRotation(destiny_position - transform.position);

        // (dot + 1) / 2 maps the dot into 0 to 1, so a dot of 1 adds nothing and -1 adds all of
        // seconds_to_complete_180; min 0.5, 2 and dot 0 give 1.5 seconds.
        float seconds_to_complete = min_seconds + (1 - ( (Quaternion.Dot(initial_rot, destiny_rot) + 1) / 2)) * seconds_to_complete_180;
        if(seconds_to_complete > 0){
            time_multiplier =  1 / seconds_to_complete;
        }
        else{
            // A zero or negative duration falls back to a tenth-second leg.
            time_multiplier = 10;
        }
        
    }
}
