/*
 * Turns the object in local space in repeated legs: Init picks a signed turn and a duration, and
 * each frame rotates by the turn times the progress gained since the last frame, so a full leg
 * adds up to the whole turn. At progress 1 it disables itself, schedules the next Init and passes
 * progress to synched behaviours.
 */
using UnityEngine;

public class behaviour_local_rotation : PC_spaceship_behaviour
{
    public Vector2 min_rnd_seconds_to_start;
    public Vector2 min_rnd_seconds_to_repeat;
    public Vector3 min_turn , rnd_turn;
    public enum Type_Turn_Mode { random , clockwise , anticlockwise}
    public Type_Turn_Mode turn_mode;
    public Vector2 min_rnd_seconds_to_complete;
    Vector3 destiny_rot, accumulated_rot, turn_to_perform;
    float delta_accumulated_time;
    float last_accumulated_time;
    float accumulated_time;
    float time_multiplier;
    
	void Awake ()
    {
        if (!synch_with_other_behaviour) Invoke("Init", min_rnd_seconds_to_start.x + Random.value * min_rnd_seconds_to_start.y);
        enabled = false;
    }

    public override void Init()
    {
        accumulated_time = 0;
        // Resetting the previous progress to 0 makes the first delta measure from the leg's start.
        last_accumulated_time = accumulated_time;
        DestinyLocalRotationAndVelocity();
        SynchInit();
        if (!synch_with_other_behaviour) enabled = true;
    }

    public override void ExecuteStep(float accumulated_time)
    {
        delta_accumulated_time = accumulated_time - last_accumulated_time;
        last_accumulated_time = accumulated_time;
        transform.Rotate(turn_to_perform * delta_accumulated_time);
    }

	void Update ()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
		if( accumulated_time >= 1)
        {
            // Clamping keeps the last delta from overshooting: for a 90 degree turn, progress
            // gains of 0.4, 0.4 and 0.3 rotate 36, 36 and then only 18.
            accumulated_time = 1;
            Invoke("Init", min_rnd_seconds_to_repeat.x + Random.value * min_rnd_seconds_to_repeat.y);
            enabled = false;
        }
        delta_accumulated_time = accumulated_time - last_accumulated_time;
        last_accumulated_time = accumulated_time;
        transform.Rotate(turn_to_perform * delta_accumulated_time);
        SynchBehaviours(accumulated_time);
	}

    public void DestinyLocalRotationAndVelocity()
    {
        int y_mult, z_mult;
        y_mult = z_mult = 1;
        // Clockwise keeps both signs positive, anticlockwise makes both negative, and random picks
        // each separately; the first sign scales the x turn and the second both y and z.
        if (turn_mode == Type_Turn_Mode.clockwise)
        { }
        else if (turn_mode == Type_Turn_Mode.anticlockwise)
        { y_mult = z_mult = -1; }
        else
        {
            if (Random.value >= 0.5f) y_mult = 1; else y_mult = -1;
            if (Random.value >= 0.5f) z_mult = 1; else z_mult = -1;
        }

        turn_to_perform = new Vector3(y_mult * (min_turn.x + Random.value * rnd_turn.x), 
                                     z_mult * (min_turn.y + Random.value * rnd_turn.y),
                                     z_mult * (min_turn.z + Random.value * rnd_turn.z));

        time_multiplier = 1 / (min_rnd_seconds_to_complete.x + Random.value * min_rnd_seconds_to_complete.y);
    }

    

}
