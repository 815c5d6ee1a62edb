/*
 * Shows directional hit flashes. Hitted sorts a hit position, taken relative to the pow transform,
 * into up/down/left/right flags and restarts their timers. Each frame the active timers advance,
 * and alpha values read from an animation curve are written to paired left and right indicator
 * images.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDController : MonoBehaviour {

	public Transform pow;
	public float deltaForwardCollision;
	public LifeControl healthController;	

	public Image[] healthIndicators;
	public Image[] hitsIndicators_right;
	public Image[] hitsIndicators_left;

	public bool hit_up;
	public bool hit_down;
	public bool hit_right;
	public bool hit_left;

	public float hitIndicatorDuration;
	public AnimationCurve hitsVisibilityCurve;


	/// <summary>
	/// Indexed by Type_GUI_hit_effects cast to int, with four slots.
	/// </summary>
	private float[] hitsAcumulatedTime = new float[4];
	private float[] hitsTimeFactor      = new float[4];
	private float[] hitsTransparency    = new float[4];
	

	
	// Use this for initialization
	void Start () {
		// Scaling by 1/duration makes each timer run from 0 to 1 over hitIndicatorDuration; a
		// duration of 0.5 gives a factor of 2.
		hitsTimeFactor[0] = 1.0f / hitIndicatorDuration; 
		hitsTimeFactor[1] = 1.0f / hitIndicatorDuration; 
		hitsTimeFactor[3] = 1.0f / hitIndicatorDuration; 
		hitsTimeFactor[2] = 1.0f / hitIndicatorDuration; 
	}
	
	// Update is called once per frame
	void Update () {
		updateHits();
		// Both image arrays must hold at least four entries; the same alpha goes to the left and
		// the right image of each slot.
		for(int i = 0; i < hitsTransparency.Length; i++) {
			Color c = hitsIndicators_left[i].color;
			c.a = hitsTransparency[i];
			hitsIndicators_left[i].color = c;
			c = hitsIndicators_right[i].color;
			c.a = hitsTransparency[i];
			hitsIndicators_right[i].color = c;
		}
	}
	
	
	public void Hitted( Vector3 hitPosition) {

		Vector3 relativeHitPosition = pow.InverseTransformPoint( hitPosition );

		// A negative local z means the hit came from behind pow, so all four flashes restart
		// together.
		if(relativeHitPosition.z < 0) {
		    //reset Hits
		    hit_up = hit_down = hit_left = hit_right = true;		
		    hitsAcumulatedTime[0] = hitsAcumulatedTime[1] = hitsAcumulatedTime[2] = hitsAcumulatedTime[3] = 0;
		    
        } else {	

		    // Hits within ±deltaForwardCollision vertically light neither up nor down.
		    // Horizontally, exactly one of left or right always lights, and x equal to 0 counts as
		    // right.
		    if(relativeHitPosition.y > deltaForwardCollision) {
				hit_up = true;
				hitsAcumulatedTime[(int)Type_GUI_hit_effects.up] = 0;
			} else if(relativeHitPosition.y < -deltaForwardCollision) {
				hit_down = true;
				hitsAcumulatedTime[(int)Type_GUI_hit_effects.down] = 0;
			}	
			
			if(relativeHitPosition.x < 0) {
				hit_left = true;
				hitsAcumulatedTime[(int)Type_GUI_hit_effects.left] = 0;
			}
			else {
				hit_right = true;
				hitsAcumulatedTime[(int)Type_GUI_hit_effects.right] = 0;
			}
			
		}
	}
	
	
	private void updateHits() {
		if(hit_up) {
			if(UpdateAccumulatedTime( Type_GUI_hit_effects.up )) {
				hit_up = false;
			}	
		}
		
		if(hit_down) {
			if(UpdateAccumulatedTime( Type_GUI_hit_effects.down )) {
				hit_down = false;
			}			
		}
		
		if(hit_right) {
			if(UpdateAccumulatedTime( Type_GUI_hit_effects.right )) {
				hit_right = false;
			}			
		}	
		
		if (hit_left) {
			if(UpdateAccumulatedTime( Type_GUI_hit_effects.left )) {
				hit_left = false;
			}	
		}
	}
	
	/// <summary>
	/// Returns true once the timer reaches 1. The stored alpha is then set to the curve's end
	/// value, and Update keeps displaying that value after the flag clears.
	/// </summary>
	private bool UpdateAccumulatedTime( Type_GUI_hit_effects tgh ) {
		hitsAcumulatedTime[(int)tgh] += Time.deltaTime * hitsTimeFactor[(int)tgh];
		if(hitsAcumulatedTime[(int)tgh] >= 1.0f) {
			hitsAcumulatedTime[(int)tgh] = 0;
			hitsTransparency[(int)tgh] = hitsVisibilityCurve.Evaluate(1);
			
			return true;
		}

		hitsTransparency[(int)tgh] = hitsVisibilityCurve.Evaluate(hitsAcumulatedTime[(int)tgh]);

		return false;
	}
}
