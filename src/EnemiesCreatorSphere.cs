/*
 * Spawns enemy waves. CreateWave reads enemies as a count per type: indexes 0 and 1 create orbs
 * from the matching prefab, index 2 creates diamonds, and the method returns the total requested.
 * Each creator instantiates the enemy at a fixed spawn point and lets PC_Enemy choose a random
 * position, limited by useOnlyYPositive. It then parents the enemy here, sends its death to
 * gameControl and increments count.
 */
using UnityEngine;

public class EnemiesCreatorSphere : MonoBehaviour {

	public GameController gameControl;
	public Transform player;
	public Transform distanceGizmo;
	public Transform creationPivot;
	
	public GameObject[] enemyPrefab;
	public Transform[] spawnPoints;
	public RangeFloat creationTimeRange;
	public int count;
	public int max;
	public RangeFloat distanceRange;
	
	public HUDMapStereoController mapHandler;
	
	public int CreateWave(int[] enemies, bool useOnlyYPositive){
		int enemiesCreatedCount = 0;
		for (int i=0; i<enemies.Length; i++){
			// Entries after index 2 are counted but create nothing. For example, {2,0,1,3} returns
			// 6 while spawning three enemies.
			for (int j=0; j<enemies[i];j++){
				enemiesCreatedCount++;
				switch(i){
				case 0:
					CreateOrbe(enemyPrefab[i],useOnlyYPositive);
					break;
				case 1:
					CreateOrbe(enemyPrefab[i],useOnlyYPositive);
					break;
				case 2:
					CreateDiamond(useOnlyYPositive);
					break;
				}
			}
		}
		return enemiesCreatedCount;
	}
	public GameObject CreateOrbe(GameObject prefabToCreate, bool useOnlyYPositive){
		Vector3 spawnPoint = spawnPoints[0].position;
		
		GameObject enem = Instantiate(prefabToCreate,spawnPoint,Quaternion.identity) as GameObject;
		if (useOnlyYPositive){
			enem.GetComponent<PC_Enemy>().RandomPositionOnlyY();			
		}else{
			enem.GetComponent<PC_Enemy>().RandomPosition();
		}
		
		enem.transform.parent = transform;
		enem.GetComponent<LifeControl>().deathListener = gameControl;
		
		count++;
		
		return enem;
	}
	
	public GameObject CreateDiamond(bool useOnlyYPositive){
		Vector3 spawnPoint = spawnPoints[1].position;
		
		GameObject enem = Instantiate(enemyPrefab[2],spawnPoint,enemyPrefab[2].transform.rotation) as GameObject;
		// Adds a random roll of 0 to 360 degrees about local z.
		enem.transform.Rotate(new Vector3(0,0,Random.value*360));
		
		if (useOnlyYPositive){
			enem.GetComponent<PC_Enemy>().RandomPositionOnlyY();			
		}else{
			enem.GetComponent<PC_Enemy>().RandomPosition();
		}
		
		enem.transform.parent = transform;
		enem.GetComponent<LifeControl>().deathListener = gameControl;
		
		count++;
		
		return enem;
	}
	public GameObject CreateDiamond(GameObject go, bool useOnlyYPositive){
		Vector3 spawnPoint = spawnPoints[1].position;
		
		// Works like the overload above but takes a caller-supplied prefab. The rotation still
		// comes from enemyPrefab[2].
		GameObject enem = Instantiate(go,spawnPoint,enemyPrefab[2].transform.rotation) as GameObject;
		enem.transform.Rotate(new Vector3(0,0,Random.value*360));
		
		if (useOnlyYPositive){
			enem.GetComponent<PC_Enemy>().RandomPositionOnlyY();			
		}else{
			enem.GetComponent<PC_Enemy>().RandomPosition();
		}
		
		enem.transform.parent = transform;
		enem.GetComponent<LifeControl>().deathListener = gameControl;
		
		count++;
		
		return enem;
	}
}
