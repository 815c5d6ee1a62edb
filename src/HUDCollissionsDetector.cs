/*
 * Sends the world position of each object that enters this trigger to the HUD hit indicator.
 */
using UnityEngine;

public class HUDCollissionsDetector : MonoBehaviour 
{
    public HUDController hud;
	
	void OnTriggerEnter(Collider collider) {
		hud.Hitted( collider.gameObject.transform.position );
	}
}
