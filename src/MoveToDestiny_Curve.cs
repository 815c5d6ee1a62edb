/*
 * Moves its object along a curve to a destination over a set time: a SetDestiny call fixes origin,
 * anchor and duration, ExecuteScript enables Update, and Update feeds progress to Bezier.Evaluate
 * each frame until it reaches 1. On arrival it snaps to the destination, faces 180 degrees about
 * y, notifies the listener and may remove itself.
 */
using UnityEngine;

public class MoveToDestiny_Curve : MonoBehaviour
{
    float time_multiplier;
    Vector3 origin, anchor, destiny;
    bool destroy_on_movement_finished;
    Vector3 new_position;
    Vector3 last_increment;
    float accumulated_time;
    I_EventListener notify_me;

    void Awake()
    {
        enabled = false;
    }

    public void NotifyMe(I_EventListener ntf_me)
    {
        notify_me = ntf_me;
    }

    public void SetDestiny(Vector3 dest, Vector3 anch, float seconds_to_complete)
    {
        origin = transform.position;
        anchor = anch;
        destiny = dest;
        accumulated_time = 0;
        time_multiplier = 1 / seconds_to_complete;
    }

    /// <summary>
    /// Each anchor axis is (origin + (dest - origin) * percent) * multiplier, so the multiplier
    /// scales the whole point; origin x 0, dest x 10, percent 0.5 and multiplier 1 give anchor x 5.
    /// </summary>
    public void SetDestinyAutoAnchor(Vector3 dest, Vector3 displacement_multiplier , Vector3 desv_percent_to_dest, float seconds_to_complete)
    {
        origin = transform.position;
        anchor = dest - origin;
        anchor.x = (origin.x + (anchor.x * desv_percent_to_dest.x)) * displacement_multiplier.x;
        anchor.y = (origin.y + (anchor.y * desv_percent_to_dest.y)) * displacement_multiplier.y;
        anchor.z = (origin.z + (anchor.z * desv_percent_to_dest.z)) * displacement_multiplier.z;
        destiny = dest;
        accumulated_time = 0;
        time_multiplier = 1 / seconds_to_complete;
    }

    public void SetDestructionOnFinish()
    {
        destroy_on_movement_finished = true;
    }

    public void ExecuteScript()
    {
        enabled = true;
    }

    public void DestroyScript()
    {
        Destroy(this);
    }

    public Vector3 LastNormalizedIncrement()
    {
        return last_increment;
    }

    void Update()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
		
		if(accumulated_time >= 1)
        {
            transform.position = destiny;
            transform.rotation = Quaternion.identity;
            transform.Rotate(0, 180, 0);

            // NotifyMe must have been called first, since this call goes straight to the stored
            // listener.
            notify_me.EventRaised(EventType_.move_finished , null);
            if (destroy_on_movement_finished) Destroy(this);
            enabled = false;
        }
		else
        {
            new_position = Bezier.Evaluate(origin, anchor, destiny, accumulated_time);
            // Dividing by deltaTime turns the step into a per-second velocity.
            last_increment = (new_position - transform.position) / Time.deltaTime;
			transform.position = new_position;
        }
	}
}
