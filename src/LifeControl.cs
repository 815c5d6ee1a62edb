/*
 * Holds an enemy's life and takes damage through its DamageNotifier. On the first drop to zero or
 * below, it awards score according to the enemy's status, updates the kill counters, spawns an
 * explosion and destroys the object. In target-restriction missions, killing a type other than the
 * required one subtracts the same amount instead of adding it.
 */
using UnityEngine;

public class LifeControl : MonoBehaviour, I_Damage
{
	public PC_Enemy enemyStatus;
	
	public int characterTypeIndex;
	public float life;
	
	public Transform TFPSDie;
	
	public DamageNotifier damageTrigger;
	
	public INotifyDeath deathListener;
	
	private bool death;
	
	/// <summary>
	/// Registration happens in Awake, so damage can be routed here before any Start runs.
	/// </summary>
	private void Awake(){
		damageTrigger.NotifyMe(this);
	}
	
	public void SetDamage(float damage)	{
		
		life -= damage;
		// The death flag keeps further hits from scoring or counting the same enemy twice.
		if(life <= 0 && !death)	{
			
			death = true;

			// A status other than these three awards no points, but the kill is still counted and
			// the enemy still destroyed.
			switch(enemyStatus.GetStatus())
			{
				case Type_StatusScore.idle:
				if(GameController.typeGameplay == Type_Mission.targetsRestriction){
					// For example, if the required enemy type equals this index, the player gains
					// scorePerEnemyIdle[index]; otherwise the same amount is lost.
					if((int)GameController.enemyToDestroy == characterTypeIndex)	{
						ScoreController.AddPoints( OrbeStaticData.scorePerEnemyIdle[characterTypeIndex] );
					}else{
						ScoreController.AddPoints( -OrbeStaticData.scorePerEnemyIdle[characterTypeIndex] );
					}
				}else{
					ScoreController.AddPoints( OrbeStaticData.scorePerEnemyIdle[characterTypeIndex] );
				}
				break;
				
				case Type_StatusScore.coolingUp:
				if(GameController.typeGameplay == Type_Mission.targetsRestriction){
					if((int)GameController.enemyToDestroy == characterTypeIndex){
						ScoreController.AddPoints( OrbeStaticData.scorePerEnemyCoolingUp[characterTypeIndex] );
					}else{
						ScoreController.AddPoints( -OrbeStaticData.scorePerEnemyCoolingUp[characterTypeIndex] );					
					}
				}else{
					ScoreController.AddPoints( OrbeStaticData.scorePerEnemyCoolingUp[characterTypeIndex] );
				}
			
				break;

				case Type_StatusScore.coolingDown:
			
				// A diamond killed while cooling down unlocks the Freeze achievement in every
				// mission type.
				if(characterTypeIndex == (int)Type_Enemy.diamond){
				
					GPGManager.UnlockAchievement( Type_Achievements.Freeze );
					
				}
				
				if(GameController.typeGameplay == Type_Mission.targetsRestriction){
					if((int)GameController.enemyToDestroy == characterTypeIndex){
						ScoreController.AddPoints( OrbeStaticData.scorePerEnemyCoolDown[characterTypeIndex] );
					}else{
						ScoreController.AddPoints( -OrbeStaticData.scorePerEnemyCoolDown[characterTypeIndex] );		
					}
				}else{
					ScoreController.AddPoints( OrbeStaticData.scorePerEnemyCoolDown[characterTypeIndex] );
				}
				break;
			}

			GameController.enemiesKilled++;	
						
			// Fires when exactly one enemy remains; with 10 enemies in total, that is at the 9th
			// kill.
			if( GameController.enemiesKilled == GameController.enemiesTotal -1 ){
				GameController.lastEnemyTime = Time.time;
			}
			
			DestroyAction();
		}
	}

	public bool isDead() {
		return death;
	}
	
	/// <summary>
	/// Skips scoring and the kill counter, and goes straight to the explosion and removal.
	/// </summary>
	public void SelfDestruct() {
		death = true;
		DestroyAction();
	}
	
	private void DestroyAction() {
		// The explosion prefab is chosen by characterTypeIndex, is placed under the same parent as
		// this enemy, and is turned to face the player.
		GameObject goExplossion = Instantiate(EnemiesStaticData.explossion[characterTypeIndex], TFPSDie.position, Quaternion.identity) as GameObject;
		goExplossion.transform.parent = transform.parent;
		goExplossion.transform.LookAt(GameController.tfPlayer.position);
		
		if(deathListener != null)
			deathListener.NotifyDeath(transform, (Type_Enemy)characterTypeIndex );
		
		Destroy(gameObject);
	}
	
}
