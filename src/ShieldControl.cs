/*
 * Absorbs player damage with a shield that has hit points. A hit on an inactive shield costs life
 * and plays the shield animation, and until the animation ends further hits only play a sound.
 * Once shield life is at zero or below, the next hit whitens the view, spawns an explosion and
 * calls Defeat. After a hit, life regenerates one point per reload interval, up to the maximum.
 */
using UnityEngine;

public class ShieldControl : MonoBehaviour, I_Damage, I_AnimationUV
{
	
	public bool godMode;
	
	public HUDTextController messagesText;
	public GameController gameController;
	public ShieldHUDAnimator shieldHUDAnimator;
	public AnimationUVPerIteration shieldAnimator;
	public int numberShieldIterations = 5;
	
	public AudioClip[] shieldSound;
	public AudioClip[] shieldHitSound;
	public GameObject playerExplossion;
	public AudioClip playerExplossionSound;
	public ColorTween toWhiteView;
	public float secondsToCompleteWhite;
	
	public float shieldMaxLife;
	public float shieldLife;
	public int secondsToReloadShield;
	
	public DamageNotifier damageTrigger;
	
	public INotifyDeath deathListener;
	
	private bool death;
	private bool shieldActive;
	
	private float currentDestinyAlpha;
	private Color initialColor;
	
	private void Awake(){
		shieldLife = shieldMaxLife;
		shieldHUDAnimator.SetShieldLife((int)shieldLife);
		damageTrigger.NotifyMe(this);
		
		shieldAnimator.gameObject.SetActive(false);
		
		// Disabling stops only Unity's per-frame callbacks; SetDamage is still reached directly
		// through the damage notifier.
		enabled = false;
	}
	
	/// <summary>
	/// Zeroing life first sends SetDamage into the death branch, where the damage amount is not
	/// used.
	/// </summary>
	public void DestroyTotally(){
		shieldLife = 0;
		SetDamage(20);
	}
	
	public void SetDamage(float damage)	{
		
		
		// The check uses life from before this hit, so a hit that drops life to zero leaves the
		// player alive. With a life of 1, a 5-point hit leaves -4, and only the following hit
		// kills.
		if(shieldLife <= 0){
			//Player dies
			
			if(!death){
				toWhiteView.Set(Color.white, secondsToCompleteWhite);
				death = true;
				
				GameObject goExplossion = Instantiate(playerExplossion, transform.position, transform.rotation) as GameObject;

				SoundCenter.PlayExplossion(playerExplossionSound);

				goExplossion.transform.parent = transform.parent;
				
				gameController.Defeat();
		
			}
			
		}else{
			//ShieldActive
			if(!shieldActive){
				// Cancelling the pending reload restarts the regeneration timer from this hit.
				CancelInvoke("ReloadShield");
				
				SoundCenter.PlayExplossion(shieldSound[SoundCenter.GetBGSoundIndex()]);
				
				// In god mode no life is lost; three seconds later GodMode sets life to 20.
				if(godMode)
					Invoke("GodMode", 3);
				else{
					shieldHUDAnimator.ShowShieldLife((int)shieldLife, (int)(shieldLife-damage));
					shieldLife-=damage;
				}
				
				shieldActive = true;
				
				shieldAnimator.gameObject.SetActive(true);
				shieldAnimator.Set(numberShieldIterations, this);
				
				
				Invoke("ReloadShield", secondsToReloadShield);
				

			}else{
				SoundCenter.PlayExplossion(shieldHitSound[SoundCenter.GetBGSoundIndex()]);
			}
		}
	}
	
	public void GodMode(){

		shieldHUDAnimator.ShowShieldLife((int)shieldLife, 20);
		shieldLife = 20;
	
		shieldActive = true;
		
		shieldAnimator.gameObject.SetActive(true);
		shieldAnimator.Set(numberShieldIterations, this);
	}
	
	/// <summary>
	/// Called when the shield animation finishes, which ends the window in which hits cost no life.
	/// </summary>
	public void AnimationUVEnd () {
		shieldAnimator.gameObject.SetActive(false);
		shieldActive = false;
	}

    /// <summary>
    /// Each tick adds one point and re-arms itself while still below the maximum; with a maximum of
    /// 5 and a life of 2, three ticks run. A life at or above the maximum, such as 20 after
    /// GodMode, stops the chain.
    /// </summary>
    private void ReloadShield()
    {
        if (shieldLife < shieldMaxLife)
        {
            shieldLife += 1;
        }


        if (shieldLife < shieldMaxLife)
        {
            Invoke("ReloadShield", secondsToReloadShield);
        }

    }
}
