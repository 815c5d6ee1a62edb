/*
 * Spawns the first prefab at a random spawn point plus a random offset within plus or minus
 * maxDeviation on each axis. It then reschedules itself after a random delay between
 * minMaxSecondsBetweenSpawns x and y, with no end.
 */
using UnityEngine;

public class GameRules : MonoBehaviour {

	public GameObject[] EnemySpawnPrefabs;
	public Transform[] spawnPoints;
	public Vector2 minMaxSecondsBetweenSpawns = new Vector2(1,4);
	public Vector3 maxDeviation = new Vector3(5,10,5);
	
	void Start () {
		SpawnEnemy();
	}
	
	private void SpawnEnemy(){
		Vector3 deviation = new Vector3(Random.Range(-maxDeviation.x,maxDeviation.x),Random.Range(-maxDeviation.y,maxDeviation.y),Random.Range(-maxDeviation.z,maxDeviation.z));
		Vector3 spawnPoint = spawnPoints[Random.Range(0,spawnPoints.Length)].position;	
		
		Instantiate(EnemySpawnPrefabs[0],spawnPoint+deviation,Quaternion.identity);
		
		Invoke("SpawnEnemy",Random.Range(minMaxSecondsBetweenSpawns.x,minMaxSecondsBetweenSpawns.y));
		
	}
}
