/*
 * Once Init runs, keeps turning toward target every frame with no end, passing its ever-growing
 * progress to synched behaviours.
 */
using UnityEngine;

public class behaviour_orient_to_target : PC_spaceship_behaviour
{
    public Transform target;
    public Vector2 startTimeRange;
    public Vector2 repeatTimeRange;
    public float timeToLook;
    Quaternion origin;
    Quaternion destiny;
    float accumulated_time;
    float time_multiplier;

    void Awake ()
    {
        if (!synch_with_other_behaviour) Invoke("Init", startTimeRange.x + Random.value * startTimeRange.y);
        enabled = false;
    }

    public override void Init()
    {
        time_multiplier = 1 / timeToLook;
        accumulated_time = 0;
        SynchInit();
        if (!synch_with_other_behaviour) enabled = true;
    }

    public override void ExecuteStep(float accumulated_time)
    {
        origin = transform.rotation;
        destiny = Quaternion.LookRotation(target.position - transform.position);
        // Each frame slerps deltaTime/timeToLook of the remaining angle, so the turn eases out;
        // with timeToLook 2 at 60 frames per second, each frame covers about 1/120 of what is
        // left.
        transform.rotation = Quaternion.Slerp(origin, destiny, Time.deltaTime * time_multiplier);
    }

    void Update()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
        ExecuteStep(accumulated_time);
        SynchBehaviours(accumulated_time);
    }
}
