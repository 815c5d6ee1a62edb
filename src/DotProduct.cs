/*
 * Keeps a following b: checkRotation polls once a second while the quaternion dot of a and b stays
 * above delta, and otherwise snapshots a's angles and enables Update, which slerps from that
 * snapshot to b over timeToRotate seconds before going back to polling.
 */
using UnityEngine;

public class DotProduct : MonoBehaviour 
{
    public Transform a;
    public Transform b;
    public float delta;
    public float timeToRotate;
    float accumulatedTime;
    float timeFactor;
    Vector3 currentEuler;
	// Use this for initialization
	void Start () {
        timeFactor = 1/timeToRotate;
        enabled = false;
        checkRotation();
	}
	
	// Update is called once per frame
	void Update () {
        accumulatedTime += Time.deltaTime * timeFactor;
        if(accumulatedTime > 1){
            accumulatedTime = 1;
        }
        // Starting from the snapshot rather than a's live rotation keeps progress linear in time,
        // while b is read fresh each frame.
        a.rotation = Quaternion.Slerp(Quaternion.Euler(currentEuler),b.rotation,accumulatedTime);
        if(accumulatedTime == 1){
            print("Stop");
            enabled = false;
            checkRotation();
        }
	}

    void checkRotation()
    {
        float dot = Quaternion.Dot(a.rotation,b.rotation);
        print(dot + " > " + delta);
        if(dot > delta){            
            Invoke("checkRotation",1);

        }
        else{
            currentEuler = a.eulerAngles;
            accumulatedTime = 0;
            enabled = true;
            print("Resume");
            
        }
    }
}
