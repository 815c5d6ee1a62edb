/*
 * Moves this transform in its parent's local space along a curve from its current position through
 * an anchor to a destination, evaluated by Bezier.Evaluate with a normalized time that Update
 * advances. Each Set overload records the start, picks or takes the anchor, resets the time and
 * enables the component. Update snaps to the destination at time 1, disables itself and tells the
 * registered listener that the movement finished.
 */
using UnityEngine;

public class LocalTranslateOrbeCurved : MonoBehaviour
{
    public Vector3 origin;
    public Vector3 anchor;
    public Vector3 destiny;
    public Vector3 secondsToComplete;
    public I_NotifyEvent eventListener;

    public float accumulatedTime;
    public float timeMultiplier;
    /// <summary>
    /// Seconds of travel per unit of path length, where the length is counted as origin-to-anchor
    /// plus anchor-to-destination.
    /// </summary>
    static float secondsPerDistanceUnit = 0.2f;
    static float anchorMaxDistance = 90;
    /// <summary>
    /// Left at 0, so random anchors can lie anywhere within 90 units of the local origin.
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
        origin = transform.localPosition;
        destiny = dest;
        anchor = OrbeStaticData.RandomRangeShere(anchorMinDistance, anchorMaxDistance);
        accumulatedTime = 0;
        // Example: 50 units to the anchor and 30 more to the destination give 80 × 0.2 = 16
        // seconds, so the multiplier is 1/16.
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    public void Set(Vector3 dest, float secondsPerDistUnit)
    {
        origin = transform.localPosition;
        destiny = dest;
        anchor = OrbeStaticData.RandomRangeShere(anchorMinDistance, anchorMaxDistance);
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistUnit);
        enabled = true;
    }

    public void Set(
        Vector3 dest, 
        float minSphereRndAnchor, 
        float maxSphereRndAnchor, 
        float secondsPerDistUnit)
    {
        origin = transform.localPosition;
        destiny = dest;
        anchor = OrbeStaticData.RandomRangeShere(minSphereRndAnchor, maxSphereRndAnchor);
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistUnit);
        enabled = true;
    }

    public void Set(Vector3 anch, Vector3 dest)
    {
        origin = transform.localPosition;
        destiny = dest;
        anchor = anch;
        accumulatedTime = 0;
        timeMultiplier =
            1 / ((Vector3.Distance(origin, anchor) + Vector3.Distance(anchor, destiny)) *
            secondsPerDistanceUnit);
        enabled = true;
    }

    public void Set(Vector3 anch, Vector3 dest, float seconds)
    {
        origin = transform.localPosition;
        destiny = dest;
        anchor = anch;
        accumulatedTime = 0;
        // This overload uses a fixed duration instead of a speed, so seconds of 4 gives a
        // multiplier of 0.25 whatever the distance.
        timeMultiplier = 1 / seconds;
        enabled = true;
    }

    void Update()
    {
        accumulatedTime += (Time.deltaTime * timeMultiplier);

        if (accumulatedTime >= 1)
        {
            transform.localPosition = destiny;
            // The component is disabled before notifying, so the listener can call Set again and
            // re-enable movement during the callback.
            enabled = false;

            if (eventListener != null)
            {
                eventListener.MovementFinished();
            }
        }
        else
        {
            transform.localPosition = Bezier.Evaluate(origin, anchor, destiny, accumulatedTime);
        }
    }
}
