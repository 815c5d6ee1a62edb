/*
 * Casts a ray from shootingPoint, forward for machinegun or straight down for bomber, and when it
 * first finds attackLayer, schedules Shoot after a random delay from shootingDelayRange. A
 * machinegun then waits blastTimeInterval before it may fire again; a bomber fires once, strips
 * its aiming parts and dies after 20 seconds.
 */
using UnityEngine;

public class TargetShooter : MonoBehaviour {
    public behaviour_look_to_destiny lookToDestinyScript;
    public EnemyShootType shootType;
    public LayerMask attackLayer;
    public Transform shootingPoint;
    public GameObject groundMarker;
    public RangeFloat shootingDelayRange;

	public GameObject shotPrefab;

    public LineRenderer laser;

    Vector3 direction;
    
    RaycastHit hit;

    bool inSight;

    public float blastTimeInterval = 0.1f;
    private bool canShoot = true;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
        switch(shootType){
            case EnemyShootType.machinegun:
                direction = shootingPoint.forward;
                break;
            case EnemyShootType.bomber:
                direction = Vector3.down;
                laser.SetPosition(0,shootingPoint.position);
                laser.SetPosition(1,shootingPoint.position + (direction * 100));
                placeGroundMarker();
                break;
        }
        
        // inSight makes this edge-triggered: one Shoot is scheduled per entry into sight, not one
        // per frame.
        if(Physics.Raycast(shootingPoint.position,direction,out hit,Mathf.Infinity,attackLayer)){
           if(!inSight){
                inSight = true;
                Invoke("Shoot",Random.Range(shootingDelayRange.min,shootingDelayRange.max));
            }
        }
        else{

            inSight = false;
        }
	}


	
	private void placeGroundMarker(){

        
        // This reuses the shared hit field, but Update's own raycast runs afterwards and
        // overwrites it.
        Physics.Raycast(shootingPoint.position,direction,out hit,Mathf.Infinity);
        groundMarker.transform.position = hit.point;
        groundMarker.transform.rotation = Quaternion.identity;

    }

	void Shoot(){

        
		if(!canShoot)return;
		GameObject shot = Instantiate(shotPrefab,shootingPoint.position,shootingPoint.transform.rotation) as GameObject;
        // The shot becomes a sibling of this shooter, so it does not follow this object's later
        // motion.
        shot.transform.parent = transform.parent;
        canShoot = false;
        if(shootType == EnemyShootType.bomber){
            gameObject.AddComponent<DieAfterSeconds>().secondsToDie = 20;
            Destroy(lookToDestinyScript);
            Destroy(laser);
            Destroy(groundMarker);
            Destroy(this);
        } else {
            Invoke("EnableShoot",blastTimeInterval);
        }
	}

    private void EnableShoot(){
        canShoot = true;
    }
}
