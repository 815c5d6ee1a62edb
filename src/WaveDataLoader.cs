/*
 * Fills the stage-selection panels with each basic-training stage's data: time limit, shield level
 * and reload time, credits, enemy counts, saved top score, and weapon and mission icons. Every UI
 * array is indexed by stage number and must hold at least GetNumberTrainings entries.
 */
using UnityEngine;

public class WaveDataLoader : MonoBehaviour {

	public BasicTrainingConfiguration basicTrainingData;

	public Sprite[] weaponIcons;
	public Sprite[] missionIcons;

	//Loaded data. Every array should keep the same order.

	public int[] waveIndex;
	public bool[] setWaveIndexText;
	public UnityEngine.UI.Text[] waveIndexText;
	public UnityEngine.UI.Text[] secondsToComplete;
	public UnityEngine.UI.Text[] ShieldAmmount;
	public UnityEngine.UI.Text[] ReloadSeconds;
	public UnityEngine.UI.Text[] CreditsToWin;
	public UnityEngine.UI.Text[] enemiesPerTypeAmount1;
	public UnityEngine.UI.Text[] enemiesPerTypeAmount2;
	public UnityEngine.UI.Text[] enemiesPerTypeAmount3;
	public UnityEngine.UI.Text[] topScore;
	public UnityEngine.UI.Image[] weaponIcon1;
	public UnityEngine.UI.Image[] missionIcon;


	void Start()
	{
		BasicTrainingStageInfo stageData;
		for(int i=0;i<basicTrainingData.GetNumberTrainings();i++)
		{
			stageData = basicTrainingData.GetStageData(i);
			if(setWaveIndexText[i])
			{
				waveIndexText[i].text = i.ToString();
			}
			if(stageData.seconds == 0)
			{
				secondsToComplete[i].text = "--:--";
			}else
			{
				// A limit of 125 seconds shows as 02:05; zero shows as --:--.
				secondsToComplete[i].text = Mathf.FloorToInt(stageData.seconds/60f).ToString().PadLeft(2,"0"[0])+":"+Mathf.FloorToInt(stageData.seconds%60f).ToString().PadLeft(2,"0"[0]);
			}
			ShieldAmmount[i].text = "x"+stageData.shieldGeneratorLevel.ToString();
			ReloadSeconds[i].text = stageData.secondsToIncreaseShield.ToString()+"''";
			CreditsToWin[i].text = stageData.credits.ToString();
			// Counts are padded to two digits, so 7 shows as x07. A stage with fewer than three
			// enemy types shows x00 for the missing ones, but it needs at least one type.
			enemiesPerTypeAmount1[i].text = "x"+stageData.enemiesNumber[0].ToString().PadLeft(2,"0"[0]);
			if(stageData.enemiesNumber.Length >=2)
			{
				enemiesPerTypeAmount2[i].text = "x"+stageData.enemiesNumber[1].ToString().PadLeft(2,"0"[0]);
			}else
			{
				enemiesPerTypeAmount2[i].text = "x00";
			}
			if(stageData.enemiesNumber.Length >=3)
			{
				enemiesPerTypeAmount3[i].text = "x"+stageData.enemiesNumber[2].ToString().PadLeft(2,"0"[0]);
			}else
			{
				enemiesPerTypeAmount3[i].text = "x00";
			}
			// The score stored under BasicTrainingTopScore plus the stage index, 0 when absent, is
			// padded to seven characters.
			topScore[i].text = "TOP SCORE: "+PlayerPrefs.GetFloat("BasicTrainingTopScore"+i.ToString(),0).ToString().PadLeft(7,"0"[0]);
			// The sprite arrays must follow the order of the weapon and mission enum values.
			weaponIcon1[i].sprite = weaponIcons[(int)stageData.mainWeaponAllowed];
			missionIcon[i].sprite = missionIcons[(int)stageData.mission];
		}

	}

}
