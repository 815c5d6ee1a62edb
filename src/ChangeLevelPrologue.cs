/*
 * Keeps the chosen control mode and leaves the main menu: to the prologue, or to the main level
 * once the prologue has been completed.
 */
using UnityEngine;

public class ChangeLevelPrologue : MonoBehaviour
{
	public string prologueLevel = "Prologue";
	public string mainLevel = "TrainingRoom";

	public void LoadLevel(bool pad)
	{
		GameStats.useGamePad = pad;
		if(PlayerPrefs.GetInt("PrologueCompleted", 0) == 1)
		{
			Application.LoadLevel(mainLevel);
		}
		else
		{
			Application.LoadLevel(prologueLevel);
		}
	}
}
