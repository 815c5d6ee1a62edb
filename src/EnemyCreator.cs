/*
 * Spawner that reschedules itself. Each spawn call places one enemy at a random spawn point while
 * count is below max, then calls spawn again after a random delay. Once the cap is reached, it
 * keeps checking every second.
 */
using UnityEngine;

public class EnemyCreator : MonoBehaviour {

	public Transform player;
	public Transform distanceGizmo;
	
	public GameObject enemyPrefab;
	public RangeFloat creationTimeRange;
	public int count;
	public int max;
	
	public Transform[] spawnPoints;
	
	public Vector3 maxDeviation = new Vector3(5,10,5);
	
	public HUDMapStereoController mapHandler;
	
	void Start () {
		spawn();		
	}
	
	void spawn(){
		float newTimeToSpawn=1;
		if (count<max){
			CreateEnemy();		
			newTimeToSpawn = Random.Range(creationTimeRange.min,creationTimeRange.max);
		}
		Invoke("spawn",newTimeToSpawn);
	}
	
	
	public void CreateEnemy(){
		Vector3 spawnPoint = spawnPoints[Random.Range(0,spawnPoints.Length)].position;	
		
		GameObject enem = Instantiate(enemyPrefab,spawnPoint,Quaternion.identity) as GameObject;
		enem.transform.parent = transform;
		
		// Points any orienting or drone component at the player, then registers the enemy with the
		// map HUD.
		behaviour_orient_to_target bott = enem.GetComponent<behaviour_orient_to_target>();
		if (bott!=null){
			bott.target = player;
		}
		DroneController dc = enem.GetComponent<DroneController>();
		if (dc!=null){
			dc.SetTarget(player);
			dc.distanceGizmo = distanceGizmo; 
		}
		
		mapHandler.EnemyCreated(enem.transform);
		count++;
	}
}
