/*
 * Spawns dronePrefab here after a random delay between creationTimeRange.x and .y seconds, hands
 * its DroneController the target and distance gizmo, then reschedules itself with a fresh delay,
 * so drones keep coming.
 */
using UnityEngine;

public class DroneCreator : MonoBehaviour {

	public GameObject dronePrefab;
    public Transform target, distanceGizmo;
	public Vector2 creationTimeRange;

	
	// Use this for initialization
	void Start () {
		Invoke("CreateDrone",Random.Range(creationTimeRange.x,creationTimeRange.y));
	}
	
	private void CreateDrone(){
		GameObject drone = Instantiate(dronePrefab,transform.position,Quaternion.identity) as GameObject;
		drone.GetComponent<DroneController>().SetTarget(target);
        drone.GetComponent<DroneController>().distanceGizmo = distanceGizmo;

		
		Invoke("CreateDrone",Random.Range(creationTimeRange.x,creationTimeRange.y));
	}
}
