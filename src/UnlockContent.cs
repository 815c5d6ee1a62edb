/*
 * Adds an amount to an integer PlayerPrefs key, treating a missing key as 0, so repeated calls
 * accumulate.
 */
using UnityEngine;

public class UnlockContent {

	public static void Unlock(string contentToUnlock, int amount)
	{
		PlayerPrefs.SetInt(contentToUnlock, PlayerPrefs.GetInt(contentToUnlock, 0) + amount);
	}
}
