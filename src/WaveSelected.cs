/*
 * Records the chosen wave and clears any earlier tutorial. If this wave's tutorial has no
 * TutorialPlayed flag in PlayerPrefs, it stores the tutorial name, with a Stereo suffix in stereo
 * mode, and then starts the descent.
 */
using UnityEngine;

public class WaveSelected : PC_Action
{
	public int waveIndex;
	public ToBasicTrainingRoom toBasicTrainingRoom;
	public string tutorialLevel = string.Empty;
	public bool addLabelOnStereo = true;

	public override void Execute ()
	{
		BasicTrainingStaticData.waveIndex = waveIndex;
		BasicTrainingStaticData.tutorialLevel = string.Empty;
		if(tutorialLevel != string.Empty && PlayerPrefs.GetInt("TutorialPlayed" + tutorialLevel, 0) == 0)
		{
			if(GameStats.stereoMode)
			{
				BasicTrainingStaticData.tutorialLevel = tutorialLevel + "Stereo";
			}
			else
			{
				BasicTrainingStaticData.tutorialLevel = tutorialLevel;
			}
		}
		toBasicTrainingRoom.Execute();
	}
}
