/*
 * On Start, writes PlayerPrefs values that set credits to 350, mark basic training stages 0
 * through 13 unlocked, and mark two tutorials and the prologue as completed, overwriting any
 * earlier values.
 */
using UnityEngine;

public class UnlockAll : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		PlayerPrefs.SetInt(GameStats.creditsSTR, 350);
		// Each key is the GameStats prefix with the stage index appended as text, fourteen keys
		// from "0" to "13".
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "0", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "1", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "2", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "3", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "4", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "5", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "6", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "7", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "8", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "9", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "10", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "11", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "12", 1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR + "13", 1);

		// These keys have the "TutorialPlayed" + tutorialLevel form that ARITutorialBombScript
		// writes.
		PlayerPrefs.SetInt("TutorialPlayedTutorialBTBasic", 1);
		PlayerPrefs.SetInt("TutorialPlayedTutorialBTBomb", 1);

		PlayerPrefs.SetInt("PrologueCompleted", 1);
	
	}

}
