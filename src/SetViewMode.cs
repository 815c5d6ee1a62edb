/*
 * Copies the inspector's stereo flag into the shared GameStats when this object loads.
 */
using UnityEngine;

public class SetViewMode : MonoBehaviour {

	public bool stereoMode;

	void Awake()
	{
		// Setting it in Awake means any Start method that reads GameStats sees the new value.
		GameStats.stereoMode = stereoMode;
	}
}
