/*
 * Turns touches on an on-screen pad into scaled two-axis values and sends them every frame to the
 * listener set by NotifyMeEvent, which must be set before touches arrive; it also moves the
 * joystick dot to match. Awake sizes the pad for the screen width, and Start records anchor
 * positions that Update compares with touch positions in screen pixels. The finger that last drove
 * the pad keeps it, even outside the radius, until it lifts.
 */
using UnityEngine;

public class VirtualPadController : MonoBehaviour
{

	public Transform gamePad;

	public Transform centerAnchor;
	public Transform maxRightAnchor;
	public Transform rightAnchor;
	public Transform upAnchor;

	public Transform joyDot;

	public float positionMultiplier;

	public AnimationCurve velocityCurveX;
	public AnimationCurve velocityCurveY;


	public float[] widthMaxSize;
	public float[] scaleFactor;

	/// <summary>
	/// -1 when no finger owns the pad, otherwise the fingerId that drove it last.
	/// </summary>
	private int lastFingerIndex = -1;
	private Vector3 currentDestiny;

	private Vector3 destiny;

	private float distance;
	private float allowedDistance;
	private float maxDistance;

	private Vector2 centerPosition;
	private Vector2 rightPosition;
	private Vector2 upPosition;
	private Vector2 maxRightPosition;

	private Vector2 MaxDistanceToMovePad;

	private Vector2 finalMovement;

	private bool movement;

	private I_VirtualPadListener notifyMe;

	public void NotifyMeEvent (I_VirtualPadListener notifMe)
	{
		notifyMe = notifMe;
	}

	void Awake ()
	{
		// The first widthMaxSize entry above Screen.width picks the scaleFactor at the same index.
		// With limits 800 and 1280, a 1024-wide screen uses the second factor, and a wider one
		// keeps the prefab scale.
		for (int i = 0; i < widthMaxSize.Length; i++) {
			if (Screen.width < widthMaxSize [i]) {
				gamePad.transform.localScale = Vector3.one * scaleFactor [i];
				break;
			}

		}
		
	}

	// Use this for initialization
	void Start ()
	{
		maxRightPosition = maxRightAnchor.position;
		centerPosition = centerAnchor.position;
		rightPosition = rightAnchor.position;
		upPosition = upAnchor.position;
		MaxDistanceToMovePad = new Vector2 (rightPosition.x - centerPosition.x, upPosition.y - centerPosition.y);
		
		allowedDistance = Vector2.Distance (rightPosition, centerPosition);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.touchCount > 0) {
			movement = false;

			foreach (Touch ft in Input.touches) {
				distance = Vector2.Distance (ft.position, centerPosition);
				if (distance < allowedDistance || lastFingerIndex == ft.fingerId) {
					lastFingerIndex = ft.fingerId;
					
					// Offset in pad radii: with radius 100, a touch 50 px right and 150 px up
					// gives (0.5, 1.5), which the clamp below turns into (0.5, 1).
					destiny = (ft.position - centerPosition) / allowedDistance;
					
					// ================================= MOVEMENT CONTROL ==========================
					
					finalMovement = Vector2.Min (destiny, Vector2.one);
					finalMovement = Vector2.Max (finalMovement, -Vector2.one);
					if (distance < allowedDistance) {
						joyDot.transform.position = ft.position;	
					}
					else {
						// Outside the radius the dot sits on the rim, in the clamped direction
						// stretched by the anchor offsets.
						joyDot.transform.position = centerPosition + new Vector2 (finalMovement.x * MaxDistanceToMovePad.x, finalMovement.y * MaxDistanceToMovePad.y).normalized * allowedDistance;

					}

					if (finalMovement.x > 0) {
						if (finalMovement.y > 0) {
							notifyMe.NewPadPosition (new Vector2 (velocityCurveX.Evaluate (finalMovement.x), velocityCurveY.Evaluate (finalMovement.y)) * positionMultiplier);
						} else {
							notifyMe.NewPadPosition (new Vector2 (velocityCurveX.Evaluate (finalMovement.x), -velocityCurveY.Evaluate (finalMovement.y)) * positionMultiplier);
						}
					} else {
						if (finalMovement.y > 0) {
							notifyMe.NewPadPosition (new Vector2 (-velocityCurveX.Evaluate (finalMovement.x), velocityCurveY.Evaluate (finalMovement.y)) * positionMultiplier);
						}
						else {
							notifyMe.NewPadPosition (new Vector2 (-velocityCurveX.Evaluate (finalMovement.x), -velocityCurveY.Evaluate (-finalMovement.y)) * positionMultiplier);
						}
					}					
					// -------------------------------DETECT USED FINGER FOR PAD------------------
					lastFingerIndex = ft.fingerId;
					movement = true;
					break;
				}
			}
			// If no touch qualified this frame, the pad is released and the dot recenters.
			if (!movement) {
				lastFingerIndex = -1;
				joyDot.transform.localPosition = Vector2.zero;
			}

		} else {
			lastFingerIndex = -1;
			joyDot.transform.localPosition = Vector2.zero;
		}
	}

}
