/*
 * Moves a transform in world space along a curve. Each setter stores the current position as the
 * start, sets an anchor and a destination, resets the normalized time and enables the component.
 * Update then feeds that time to Bezier.Evaluate until it reaches 1. At the end the transform
 * snaps to the destination, the component disables itself and the listener's MovementFinished is
 * called, which lets the listener start another move.
 */
using UnityEngine;

public class TranslateOrbeCurved : MonoBehaviour
{
    public Vector3 origin;
    public Vector3 anchor;
    public Vector3 destiny;
    public Vector3 secondsToComplete;
    public I_NotifyEvent eventListener;

    public float accumulatedTime;
    public float timeMultiplier;
    static float secondsPerDistanceUnit = 0.1f;
    static float anchorMaxDistance = 90;
    /// <summary>
    /// Defaults to 0, so random anchors lie within 90 units of the world origin, not of the moving
    /// object.
    /// </summary>
    static float anchorMinDistance;

    void Awake()
    {
        enabled = false;
    }

    public void SetEventListener(I_NotifyEvent listener)
    {
        eventListener = listener;
    }

    public void Set(Vector3 dest)
    {
        origin = transform.position;
        destiny = dest;
        anchor = OrbeStaticData.RandomRangeShere(anchorMinDistance, anchorMaxDistance);
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    public void SetOnlyYPositive(Vector3 dest)
    {
        origin = transform.position;
        destiny = dest;
        // The anchor's y is kept at or above 0.
        anchor = OrbeStaticData.RandomRangeShereYPositive(anchorMinDistance, anchorMaxDistance);
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    public void Set(Vector3 anch, Vector3 dest)
    {
        origin = transform.position;
        destiny = dest;
        anchor = anch;
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    public void Set(Vector3 anch, Vector3 dest, float secondsPerUnit)
    {
        origin = transform.position;
        destiny = dest;
        anchor = anch;
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(transform.position, anchor) + Vector3.Distance(anchor, dest)) *
            secondsPerUnit);
        enabled = true;
    }

    public void SetPerTime(Vector3 anch, Vector3 dest, float seconds)
    {
        origin = transform.position;
        destiny = dest;
        anchor = anch;
        accumulatedTime = 0;
        // A fixed duration regardless of distance, so seconds of 5 gives a rate of 0.2 per second.
        timeMultiplier = 1 / seconds;        
        enabled = true;
    }

    void Update()
    {
        accumulatedTime += (Time.deltaTime * timeMultiplier);

        if (accumulatedTime >= 1)
        {
            transform.position = destiny;
            // The component is disabled before notifying, so a new Set call from the listener can
            // re-enable it.
            enabled = false;

            if (eventListener != null)
            {
                eventListener.MovementFinished();
            }
        }
        else
        {
            transform.position = Bezier.Evaluate(origin, anchor, destiny, accumulatedTime);
        }
    }
}
