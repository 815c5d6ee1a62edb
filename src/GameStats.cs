/*
 * Static values shared across the program: input and stereo flags, a credit count and two key
 * strings.
 */
using UnityEngine;

public static class GameStats  {

	public static bool useGamePad;
	public static bool stereoMode;
	
	public static string creditsSTR = "CreditsAvailable";
	public static string basicTrainingStageUnlockSTR = "BTStageUnlocked";
	
	public static int credits;
}
