/*
 * On menu start, unlocks the welcome achievement, waits three seconds, then checks saved
 * PlayerPrefs flags to unlock two more achievements, and finally destroys its own object thirty
 * seconds later. Every unlock goes through GPGManager, which ignores the request unless the player
 * is signed in.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class AchievementsMainMenu : MonoBehaviour
{
	static AchievementsMainMenu achievementsMainMenuInstance = new AchievementsMainMenu ();

	void Awake ()
	{
		if (achievementsMainMenuInstance != null) {
			Debug.LogError ("Multiple instances of GPG!");
		}
		achievementsMainMenuInstance = this;
	}

	IEnumerator Start ()
	{
		GPGManager.UnlockAchievement (Type_Achievements.WelcomeOnBoard);
		yield return new WaitForSeconds (1);

		yield return new WaitForSeconds (1);

		yield return new WaitForSeconds (1);

		// All six flags must equal 1: the geo, marker and battle entries 1 and 2. A missing key
		// reads as 0, so the achievement stays locked.
		if (PlayerPrefs.GetInt ("EntertainmentGEOUnlock" + (1)) == 1) {
			if (PlayerPrefs.GetInt ("EntertainmentGEOUnlock" + (2)) == 1) {
				if (PlayerPrefs.GetInt ("EntertainmentARMarkerUnlock" + (1)) == 1) {
					if (PlayerPrefs.GetInt ("EntertainmentARMarkerUnlock" + (2)) == 1) {
						if (PlayerPrefs.GetInt ("EntertainmentARBattleUnlock" + (1)) == 1) {
							if (PlayerPrefs.GetInt ("EntertainmentARBattleUnlock" + (2)) == 1) {
								GPGManager.UnlockAchievement (Type_Achievements.OnHolidays);
							}
						}
					}
				}
			}
		}

		yield return new WaitForSeconds (1);

		if (PlayerPrefs.GetInt ("holoUnlockedBaseSTR0") == 1 && PlayerPrefs.GetInt ("holoUnlockedBaseSTR1") == 1 && PlayerPrefs.GetInt ("holoUnlockedBaseSTR2") == 1) {
			GPGManager.UnlockAchievement (Type_Achievements.BookWorm);
		}

		GameObject.Destroy (gameObject, 30);
	}

}
