/*
 * Fills EnemiesStaticData in Awake from the arrays set in the inspector.
 */
using UnityEngine;

public class EnemiesStaticDataLoader : MonoBehaviour {

	public AudioClip[] alertSounds;
	public GameObject[] explossion;

	void Awake () {

		EnemiesStaticData.alertSounds = alertSounds;
		EnemiesStaticData.explossion = explossion;

	}
}
