/*
 * Provides two entry points, for enemy creation and for enemy destruction, each taking the enemy's
 * Transform.
 */
using UnityEngine;

public class HUDMapStereoController : MonoBehaviour {

    public void EnemyCreated(Transform tf) {

    }

	public void EnemyDestroyed(Transform tf) {

    }

}
