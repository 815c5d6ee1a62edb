/*
 * Destroys the object once its particle system has no live particles.
 */
using UnityEngine;

public class DestroyWhenParticlesStopped : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (particleSystem.particleCount<1){
			Destroy(gameObject);
		}
	}
}
