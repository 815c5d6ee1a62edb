/*
 * Pitches the gun head from vertical mouse motion within minMaxRotation, shows aiming lasers for
 * seeker types, and fires the selected bullet while the left button is held. Plain types spawn one
 * bullet at each barrel. Seeker types raycast along each laser and fire only from barrels whose
 * ray hits enemyLayer, handing the hit transform to both the bullet and the marker. The
 * readyToShot flag and a delayed Reload call enforce each type's reload time.
 */
using UnityEngine;

public class TurningHeadControl : MonoBehaviour {

	public GUI3DPositionMarker positionMarker;
	public Transform goToRotate;
	
	/// <summary>
	/// Pitch accumulated in degrees, checked against the lower limit minMaxRotation.x and the upper
	/// limit .y.
	/// </summary>
	float degreesTurned;
	float turnToPerform;
	public float rotation_velocity;
	public Vector2 minMaxRotation;
	public LayerMask enemyLayer;
	
	public GameObject[] bullet;
	/// <summary>
	/// Indexed like bullet: the seconds between shots and whether the type homes. bullet must not
	/// have more entries than these arrays.
	/// </summary>
	float[] reloadTime = new float[] {0.05f,0.1f,0.3f,0.05f};
	bool[] seekerBullet = new bool[] {false,false,true,true};
	bool readyToShot = true;
	public Transform shootingPointLeft;
	public Transform shootingPointRight;
	public Transform laserEndLeft;
	public Transform laserEndRight;
	int currentBulletIndex;
	
	RaycastHit hit;
	
	public LineRenderer lrl;
	public LineRenderer lrr;
	
	void Update () {
		turnToPerform = -(Input.GetAxis("Mouse Y"))*rotation_velocity*Time.deltaTime;
		// The limit is checked before turning, so the last step can pass it by up to one frame's
		// turn.
		if (turnToPerform>=0){
			if (degreesTurned < minMaxRotation.y){
				goToRotate.Rotate(Vector3.right*turnToPerform);
				degreesTurned += turnToPerform;
			}
		}else{
			if (degreesTurned > minMaxRotation.x){
				goToRotate.Rotate(Vector3.right*turnToPerform);
				degreesTurned += turnToPerform;
			}
		}
		
		if (seekerBullet[currentBulletIndex]){
			Debug.DrawRay(shootingPointRight.position,laserEndRight.position-shootingPointRight.position,Color.green);
			Debug.DrawRay(shootingPointLeft.position,laserEndLeft.position-shootingPointLeft.position,Color.green);
			lrl.SetPosition(0,shootingPointLeft.position);
			lrl.SetPosition(1,laserEndLeft.position);
			
			lrr.SetPosition(0,shootingPointRight.position);
			lrr.SetPosition(1,laserEndRight.position);
		}else{
			// For non-seeker types, both line ends sit on the barrel, so no laser shows.
			lrl.SetPosition(0,shootingPointLeft.position);
			lrl.SetPosition(1,shootingPointLeft.position);
			
			lrr.SetPosition(0,shootingPointRight.position);
			lrr.SetPosition(1,shootingPointRight.position);			
		}
		
		if (Input.GetMouseButton(0)){
			if (readyToShot){
				if (!seekerBullet[currentBulletIndex]){
					Instantiate(bullet[currentBulletIndex],shootingPointLeft.position,shootingPointLeft.rotation);
					Instantiate(bullet[currentBulletIndex],shootingPointRight.position,shootingPointRight.rotation);
					readyToShot = false;
					Invoke("Reload",reloadTime[currentBulletIndex]);					
				}else{
					//try to find a target
					if (Physics.Raycast(shootingPointLeft.position, laserEndLeft.position-shootingPointLeft.position,out hit,Mathf.Infinity, enemyLayer)){
						positionMarker.mark3dItem(hit.collider.gameObject.transform);
						GameObject go = Instantiate(bullet[currentBulletIndex],shootingPointLeft.position,shootingPointLeft.rotation) as GameObject;
						go.GetComponent<StraightSeekerMovement>().SetTarget(hit.collider.gameObject.transform);
						readyToShot = false;
						Invoke("Reload",reloadTime[currentBulletIndex]);
					}
					if (Physics.Raycast(shootingPointRight.position, laserEndRight.position-shootingPointRight.position,out hit,Mathf.Infinity, enemyLayer)){
						positionMarker.mark3dItem(hit.collider.gameObject.transform);
						GameObject go = Instantiate(bullet[currentBulletIndex],shootingPointRight.position,shootingPointRight.rotation) as GameObject;
						go.GetComponent<StraightSeekerMovement>().SetTarget(hit.collider.gameObject.transform);
						
						readyToShot = false;
						// Drops the Reload already queued by the left barrel, so only one is
						// pending when both rays hit.
						CancelInvoke();
						Invoke("Reload",reloadTime[currentBulletIndex]);
					}
					
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Tab)){
			currentBulletIndex++;
			currentBulletIndex = currentBulletIndex % bullet.Length;
		}
	}
	
	public void SetCurrentBulletType(int index){
		currentBulletIndex = index;
	}
	
	void Reload(){
		readyToShot = true;
	}
}
