/*
 * Static values that survive scene loads: the chosen wave and the pending tutorial level.
 */
using UnityEngine;

public static class BasicTrainingStaticData
{
    public static int waveIndex;
	public static string tutorialLevel;
}
