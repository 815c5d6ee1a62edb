/*
 * Static arrays of per-enemy data that scripts share, indexed by enemy type: the alert sound
 * played before an attack and the explosion left on death.
 */
using UnityEngine;

public static class EnemiesStaticData
{
	public static AudioClip[] alertSounds;
	public static GameObject[] explossion;
}
