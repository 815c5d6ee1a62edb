/*
 * Moves a transform in world space to a destination in two straight legs, one that changes only x
 * and z and one that changes only y, in an order chosen from the player's position. Set picks the
 * corner and starts the first leg. Update lerps along it, starts the second leg from the corner on
 * arrival, and after the second leg disables itself and calls the listener's MovementFinished.
 */
using UnityEngine;

public class TranslateDiamond : MonoBehaviour
{
    public Vector3 origin;
    public Vector3 destiny;
    public Vector3 finalDestiny;
    public Vector3 secondsToComplete;
    public I_NotifyEvent eventListener;

    public float accumulatedTime;
    public float timeMultiplier;
    static float secondsPerDistanceUnit  = 0.3f;
    static float anchorMaxDistance = 90;
    static float anchorMinDistance;
    bool firstMovement;

    void Awake()
    {
        enabled = false;
    }

    public void SetEventListener(I_NotifyEvent listener)
    {
        eventListener = listener;
    }


    public void Set(Vector3 dest, Vector3 playerPosition)
    {
                // Compares the horizontal-first and vertical-first corners and keeps the one
                // farther from the player; a tie goes to horizontal first.
                if (Vector3.Distance(new Vector3(dest.x, transform.position.y, dest.z), playerPosition)
            >= Vector3.Distance(new Vector3(transform.position.x, dest.y, transform.position.z), playerPosition))
        {
            destiny = new Vector3(dest.x, transform.position.y, dest.z);
        }
        else
        {
            destiny = new Vector3(transform.position.x, dest.y, transform.position.z);
        }
        origin = transform.position;
        finalDestiny = dest;
        firstMovement = true;
        accumulatedTime = 0;
        timeMultiplier =
            1 / (Vector3.Distance(origin, destiny) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    void Update()
    {
        accumulatedTime += (Time.deltaTime * timeMultiplier);

        if (accumulatedTime >= 1)
        {
            transform.position = destiny;
            if (firstMovement)
            {
                origin = transform.position;
                destiny = finalDestiny;
                firstMovement = false;
                // Any time past 1 is dropped, so the second leg starts from 0 at the corner.
                accumulatedTime = 0;
                timeMultiplier =
                    1 / (Vector3.Distance(origin, destiny) *
                    secondsPerDistanceUnit);
            }
            else
            {
                // The component is disabled before notifying, so the listener can start a new Set
                // from the callback.
                enabled = false;

                if (eventListener != null)
                {
                    eventListener.MovementFinished();
                }
            }
        }
        else
        {
            transform.position =
                Vector3.Lerp(origin, destiny, accumulatedTime);
        }
    }
}
