/*
 * Shakes its object's rotation around the angles it had at Awake: Change picks a random target
 * within max_movement_degree of those angles and a random duration, and Update eases toward it
 * with LerpAngle, snapping on arrival and starting the next leg from there.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour 
{
    public Vector3 max_movement_degree;
    public Vector2 mr_seconds_between_changes;
    Vector3 final_rot;
    Vector3 initial_angle;
    Vector3 new_initial_angle;
    float time_multiplier;
    float accumulated_time;

    void Awake ()
    {
        initial_angle = transform.rotation.eulerAngles;
        new_initial_angle = initial_angle;
        Change();
    }
    
	// Update is called once per frame
	void Update ()
    {
        accumulated_time += Time.deltaTime * time_multiplier;
        if (accumulated_time >= 1f)
        {
            transform.eulerAngles = final_rot;
            new_initial_angle = final_rot;
            Change();
        }
        else
        {
            transform.eulerAngles = new Vector3(
                                             Mathf.LerpAngle(new_initial_angle.x, final_rot.x, accumulated_time),
                                             Mathf.LerpAngle(new_initial_angle.y, final_rot.y, accumulated_time),
                                             Mathf.LerpAngle(new_initial_angle.z, final_rot.z, accumulated_time));
        }
	}

    public void Change()
    {
        accumulated_time = 0;
        // x is the minimum and y the random extra, so (0.2, 0.3) gives 0.2 to 0.5 seconds.
        float new_seconds = mr_seconds_between_changes.x + mr_seconds_between_changes.y * Random.value;
        time_multiplier = 1 / new_seconds;
        // Offsets are added to the fixed Awake angles, not the current ones, so the shake stays
        // within max_movement_degree of them.
        final_rot = initial_angle + new Vector3(Random.Range(-max_movement_degree.x, max_movement_degree.x),
                                           Random.Range(-max_movement_degree.y, max_movement_degree.y),
                                                Random.Range(-max_movement_degree.z, max_movement_degree.z));
    }
}
