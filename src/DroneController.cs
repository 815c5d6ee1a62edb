/*
 * Keeps a drone wandering near a target. It picks a box-shaped movement area, chooses random
 * destinations inside it that are held within a distance band from the target, and hands each trip
 * to the curve mover. Any event raised to this listener schedules the next destination after a
 * random delay, and with changeArea set the area is re-rolled on its own timer. Start must call
 * NotifyMe before the first trip so the mover's events reach EventRaised.
 */
using UnityEngine;

public class DroneController : MonoBehaviour, I_EventListener
{

    public MoveToDestiny_Curve moveScript;
    public behaviour_orient_to_target orientToTargetScript;

    public Transform target;

    public Vector2 startTimeRange;
    public Vector2 repeatTimeRange;
    public Vector3 min_dest_pos;
    public Vector3 max_dest_pos;
    public Vector2 distanceRange;

    public bool changeArea;
    public TypeAreaChange areaChangeType;
    public Transform distanceGizmo;

    public Vector2 areaChangeTimeInterval;
    private Vector3 movementAreaCenter;
    public Vector3 movementAreaSize;
    private Vector3 movementAreaMin;
    private Vector3 movementAreaMax;

    private static Vector3 heightMultiplier = new Vector3(1, 1.2f, 1);
    private static Vector3 desvMultiplier = new Vector3(0.5f, 0.5f, 0.5f);


    private Vector3 origin;
    private Vector3 destiny;

    public float secondsPerUnit = 0.1f;

	public void SetTarget( Transform target )
	{
		this.target = target;
	}
	
	/// <summary>
	/// Places the drone at a random point inside a freshly computed movement area.
	/// </summary>
	public void SetInitialPosition( Vector3 position )
	{
		CalculateNewMovementArea();
		
		transform.position = new Vector3(Random.Range(movementAreaMin.x, movementAreaMax.x),
                                         Random.Range(movementAreaMin.y, movementAreaMax.y),
                                         Random.Range(movementAreaMin.z, movementAreaMax.z));
	}
	
	private void Start()
	{
        moveScript.NotifyMe( this );
        CalculateNewMovementArea();
        CalculateNewDestinyAndSpeed();

	}



    private void CalculateNewMovementArea()
    {
		

        // In global mode the area centre is drawn uniformly from the min_dest_pos/max_dest_pos
        // box.
        if (areaChangeType == TypeAreaChange.global)
        {
            movementAreaCenter = new Vector3(Random.Range(min_dest_pos.x, max_dest_pos.x),
                                             Random.Range(min_dest_pos.y, max_dest_pos.y),
                                             Random.Range(min_dest_pos.z, max_dest_pos.z));
        }
        else
        {
            // In distance_local mode the gizmo is first moved onto the drone, so the new area lies
            // around the drone's current position; in any other non-global mode the gizmo stays
            // where it is and the area is placed around that fixed point.
            if (areaChangeType == TypeAreaChange.distance_local)
            {
                distanceGizmo.position = transform.position;
            }

            distanceGizmo.Rotate(Vector3.up, Random.value * 360);

            // A random yaw plus a random distance along the gizmo's forward places the centre on a
            // ring whose radius lies between distanceRange.x and distanceRange.y.
            movementAreaCenter = distanceGizmo.position + distanceGizmo.forward * Random.Range(distanceRange.x, distanceRange.y);
            // The height always goes to the midpoint of the allowed y band; for example, min 2 and
            // max 10 give 6.
            movementAreaCenter.y = min_dest_pos.y + (max_dest_pos.y - min_dest_pos.y) / 2;
        }


        // The box extends half its size on each side of the centre; a centre x of 5 with a size x
        // of 10 spans 0 to 10.
        movementAreaMin = new Vector3(movementAreaCenter.x - movementAreaSize.x / 2,
                                      movementAreaCenter.y - movementAreaSize.y / 2,
                                      movementAreaCenter.z - movementAreaSize.z / 2);
        movementAreaMax = new Vector3(movementAreaCenter.x + movementAreaSize.x / 2,
                                      movementAreaCenter.y + movementAreaSize.y / 2,
                                      movementAreaCenter.z + movementAreaSize.z / 2);



        if (changeArea)
        {
            // The delay falls between x and x+y seconds; for example, (5, 3) gives 5 to 8 s. Each
            // run schedules the next, so the chain continues as long as changeArea is true.
            Invoke("CalculateNewMovementArea", areaChangeTimeInterval.x + Random.value * areaChangeTimeInterval.y);
        }

    }


    private void CalculateNewDestinyAndSpeed()
    {
        origin = transform.position;
        destiny = new Vector3(Random.Range(movementAreaMin.x, movementAreaMax.x),
                              Random.Range(movementAreaMin.y, movementAreaMax.y),
                              Random.Range(movementAreaMin.z, movementAreaMax.z));



        // A destination that is too close to or too far from the target is moved along the same
        // line to the nearer bound. With a range of (10, 20), a point 25 units away is pulled in
        // to 20. This can place it outside the movement area.
        float distance = Vector3.Distance(destiny, target.transform.position);
        if (distance < distanceRange.x)
        {
            destiny = target.transform.position + (destiny - target.transform.position).normalized * distanceRange.x;
        }
        else if (distance > distanceRange.y)
        {
            destiny = target.transform.position + (destiny - target.transform.position).normalized * distanceRange.y;
        }

        // Trip time grows with path length: 0.1 seconds per unit over 30 units gives 3 s.
        distance = Vector3.Distance(origin, destiny);

        moveScript.SetDestinyAutoAnchor(destiny, heightMultiplier, desvMultiplier, secondsPerUnit * distance);
        // The mover is enabled here so that it runs the trip it was just given.
        moveScript.enabled = true;

    }


    public void EventRaised(EventType_ eventType, params object[] param)
    {
        // The event's type and parameters are ignored; the next trip starts between
        // repeatTimeRange.x and x+y seconds later.
        Invoke("CalculateNewDestinyAndSpeed", repeatTimeRange.x + Random.value * repeatTimeRange.y);

    }

}
