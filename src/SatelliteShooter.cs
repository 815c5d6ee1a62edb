/*
 * Charges and fires a shot while the aim point stays within distanceDeltaToShoot of this object.
 * The charge fills from 0 to 1 over shootDelay seconds and shows as the lock-on's alpha and the
 * laser's start colour. Any frame out of range resets it to zero.
 */
using UnityEngine;

public class SatelliteShooter : MonoBehaviour {

	public UnityEngine.UI.Text distanceLabel;
	public Transform aimPoint;
	public Transform shootingPoint;

	public float distanceDeltaToShoot = 20.0f;
	public float shootDelay = 3.0f;
	
	private float accumulatedTime;
	private float timeFactor;
	
	public LineRenderer laser;
	public Color startColor;
	public Color endColor;
	public GameObject lockOn;

	public GameObject shotPrefab;
	
	// Use this for initialization
	void Start () {
		timeFactor = 1.0f / shootDelay;
	}
	
	// Update is called once per frame
	void Update () {

		float distance = Vector3.Distance (aimPoint.position, transform.position);
		distanceLabel.text = distance.ToString ();

		if (distance < distanceDeltaToShoot) {
			// Clamp01 lets the charge land exactly on 1, which the equality test below depends on;
			// with shootDelay at 3, a shot fires after about 3 s in range.
			accumulatedTime = Mathf.Clamp01 (accumulatedTime + Time.deltaTime * timeFactor);
						distanceLabel.text = ">" + distanceLabel.text + "<";
				} else {
						accumulatedTime = 0;
				}

		Color c = lockOn.renderer.material.color;
		c.a = accumulatedTime;
		lockOn.renderer.material.color = c;
		laser.SetColors (Color.Lerp (startColor, endColor, accumulatedTime), endColor);

		if (accumulatedTime == 1)
						Shoot ();
	}

		void Shoot ()
		{
				Instantiate (shotPrefab, shootingPoint.position, shootingPoint.rotation);
				// Resetting here means the next shot needs a full charge again.
				accumulatedTime = 0;
		}
}
