/*
 * Grows a sphere in two phases and applies its effect to colliders reported by a TriggerDetection.
 * In the first phase, over secondsToMiniSphere, the scale lerps from 0 to sphereSize. Then
 * exploding is set, updates pause for secondsToWaitToExplode, and ToBigExplossion restarts the
 * lerp from sphereSize to sphereFinalSize over secondsToDestroy and schedules the colour tweens.
 * Once exploding, triggering colliders either take damage as enemies or kill the player, depending
 * on attackMacs.
 */
using UnityEngine;

public class waveEffectControl : MonoBehaviour , I_TriggerNotification {


	public bool attackMacs;

	public Transform explossionSphere;
	public float sphereSize = 100f;
	public float sphereFinalSize = 1000f;
	public LayerMask playerLayer;
	public LayerMask enemiesLayer;

	public TriggerDetection triggerDetection;

	public Animation anim;
	public string animName;

	public float speed;

	public float secondsToMiniSphere;
	public float secondsToWaitToExplode;
	public float secondsToDestroy;

	public bool lookToDestiny;

	public TweenColor[] tweenColor;
	public float tweenDelaySeconds;
	
	float accumulatedTime;
	float timeMultiplier;
	
	bool exploding;

	float initialSize;
	float finalSize;

	GameController gameController;

	static float damage = 20;

	void Awake () {
		// Animation speed; the final destroy delay is also divided by it.
		anim[animName].speed = speed;

		if(lookToDestiny)
			transform.LookAt(Camera.main.transform.position);

		// Example: with secondsToMiniSphere = 2, accumulatedTime gains 0.5 per second and reaches
		// 1 after 2 seconds.
		timeMultiplier = 1.0f/secondsToMiniSphere;

		initialSize = 0f;
		finalSize = sphereSize;

		triggerDetection.NotifyMe(this);
		
	}

	void Update () {
		accumulatedTime += Time.deltaTime*timeMultiplier;
		
		if(accumulatedTime>=1.0f){
			if(exploding){
				// Second pass through 1: this is the end of the large growth, so destruction is
				// scheduled after secondsToDestroy / speed.
				Destroy(gameObject,secondsToDestroy*(1.0f/speed));
			}else{
				exploding = true;
				// Snaps the sphere to the first phase's end size before pausing.
				explossionSphere.localScale = Vector3.one * finalSize;
				Invoke("ToBigExplossion",secondsToWaitToExplode);
				enabled = false;

				initialSize = sphereSize;
				finalSize = sphereFinalSize;
			}
		}else{
			explossionSphere.localScale = Vector3.one*Mathf.Lerp(initialSize,finalSize,accumulatedTime);
		}
	}

	public void SetGameControl(GameController gcontrol){
		gameController = gcontrol;
	}



	void ToBigExplossion(){

		initialSize = sphereSize;
		finalSize = sphereFinalSize;

		timeMultiplier = 1.0f/secondsToDestroy;
		accumulatedTime = 0f;
		enabled = true;

		Invoke("ActiveColorTween",tweenDelaySeconds);
	}
	
	public void ActiveColorTween(){
		foreach(TweenColor iter in tweenColor){
			iter.Execute(0.3f);
		}
	}
	
	
	public void NotifyTrigger(Collider col){

		if(exploding){
			if(attackMacs){
				// Turns the layer index into a bit and tests it against the mask.
				if(((1 << col.gameObject.layer) & enemiesLayer) != 0){ 
					DamageNotifier damageNotifier = col.gameObject.GetComponent<DamageNotifier>();
					damageNotifier.SetDamage(damage);
				}
			}else{
				if(((1 << col.gameObject.layer) & playerLayer) != 0){
					// gameController must have been set through SetGameControl before the sphere
					// explodes.
					gameController.Die();
				}
			}
		}
	}
	
	public void NotifyTriggerExit(){

	}
}
