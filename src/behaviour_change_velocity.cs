/*
 * Repeats timed bursts of movement: Init picks a random velocity and duration, and Update advances
 * progress from 0 to 1, translating by that velocity scaled by velocity_curve at the current
 * progress, then disables itself and schedules the next Init after a random pause. When synched,
 * it waits for a leading behaviour to call Init and ExecuteStep.
 */
using UnityEngine;

public class behaviour_change_velocity : PC_spaceship_behaviour
{
    public Vector2 min_rnd_seconds_to_start;
    public Vector2 min_rnd_seconds_to_repeat;
    public AnimationCurve velocity_curve;
    public Vector3 min_velocity_change;
    public Vector3 max_velocity_change;
    public Vector2 min_rnd_seconds_to_complete;
    Vector3 velocity_to_apply;
    float accumulated_time;
    float time_multiplier;
    
	void Awake ()
    {
        // Delays are x plus Random.value times y, so x is the minimum wait and y the most extra.
        if (!synch_with_other_behaviour) Invoke("Init", min_rnd_seconds_to_start.x + Random.value * min_rnd_seconds_to_start.y);
        enabled = false;
    }

    public override void Init()
    {
        accumulated_time = 0;
        Velocity();
        SynchInit();
        if (!synch_with_other_behaviour) enabled = true;
    }

    public override void ExecuteStep(float accumulated_time)
    {
        transform.Translate(velocity_to_apply * Time.deltaTime * velocity_curve.Evaluate(accumulated_time));
    }

	void Update ()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
		// The step below still runs after clamping, so the curve is evaluated at exactly 1.
		if( accumulated_time >= 1)
        {
            accumulated_time = 1;
            Invoke("Init", min_rnd_seconds_to_repeat.x + Random.value * min_rnd_seconds_to_repeat.y);
            enabled = false;
        }

        ExecuteStep(accumulated_time);
        SynchBehaviours(accumulated_time);
	}

    public void Velocity()
    {
        velocity_to_apply = new Vector3( Random.Range( min_velocity_change.x , max_velocity_change.x) ,
                                         Random.Range(min_velocity_change.y, max_velocity_change.y) ,
                                         Random.Range(min_velocity_change.z, max_velocity_change.z));
        time_multiplier = 1 / (min_rnd_seconds_to_complete.x + Random.value * min_rnd_seconds_to_complete.y);
    }
}
