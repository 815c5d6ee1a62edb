/*
 * Fills the scoreboard shown at the end of a training stage: wave, time, credits (old, reward
 * and new total), record, scores, the new-record mark and the victory or defeat panel. On victory
 * it also submits the score to the stage's leaderboard.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicTrainingScoreboardDataLoad : MonoBehaviour
{
	public Text waveText;
	public Text subWaveText;
	public Text secondsText;
	public Text oldCreditsText;
	public Text creditsText;
	public Text totalCreditsText;
	public Text recordText;
	public Text scoreText;
	public Text shootingScoreText;
	public Text timeScoreText;
	public Text defeatReasonText;

	public GameObject newRecordMark;
	public GameObject victoryPanel;
	public GameObject defeatPanel;

	public string timeOverSTR = "TIME OVER";
	public string missionFailedSTR = "MISSION FAILED";

	private int oldCredits;
	private int score;

	public void SetWave(string wave)
	{
		waveText.text = wave;
	}

	public void SetSubWave(string subWave)
	{
		subWaveText.text = subWave;
	}

	/// <summary>
	/// Minutes and seconds are each floored and zero-padded to two digits. For example, 125.7 gives
	/// "02:05"; past 99 minutes the minutes field grows wider.
	/// </summary>
	public void SetSeconds(float seconds)
	{
		secondsText.text = Mathf.FloorToInt(seconds/60f).ToString().PadLeft(2,"0"[0])+":"+Mathf.FloorToInt(seconds%60f).ToString().PadLeft(2,"0"[0]);
	}

	public void SetOldCredits(int credits)
	{
		oldCredits = credits;
		oldCreditsText.text = credits.ToString();
	}

	/// <summary>
	/// Adds to the oldCredits kept by SetOldCredits, so SetOldCredits must come first; without it
	/// the total is the reward alone. For example, old 300 and credits 50 show "+50" and "350".
	/// </summary>
	public void SetCredits(int credits)
	{
		creditsText.text = "+" + credits.ToString();
		totalCreditsText.text = (oldCredits + credits).ToString();
	}

	/// <summary>
	/// Floored and padded to seven digits, so 1234.9 shows "0001234".
	/// </summary>
	public void SetRecord(float record)
	{
		recordText.text = Mathf.FloorToInt(record).ToString().PadLeft(7,"0"[0]);
	}

	public void SetScore(int newScore)
	{
		score = newScore;
		scoreText.text = newScore.ToString().PadLeft(7,"0"[0]);
	}

	public void SetShootingScore(int shootingScore)
	{
		shootingScoreText.text = shootingScore.ToString();
	}

	public void SetTimeScore(float timeScore)
	{
		timeScoreText.text = Mathf.FloorToInt(timeScore).ToString();
	}

	public void ActivateRecord()
	{
		newRecordMark.SetActive(true);
	}

	/// <summary>
	/// Submits the score kept by SetScore, so SetScore must be called first, or 0 is submitted.
	/// </summary>
	public void SetVictory()
	{
		defeatPanel.SetActive(false);
		victoryPanel.SetActive(true);
		GPGManager.SubmitScore(DataConversor.WaveToLeaderBoard(BasicTrainingStaticData.waveIndex), score);
	}

	/// <summary>
	/// timeFinished picks timeOverSTR, and any other defeat shows missionFailedSTR.
	/// </summary>
	public void SetDefeat(bool timeFinished)
	{
		victoryPanel.SetActive(false);
		defeatPanel.SetActive(true);
		if(timeFinished)
		{
			defeatReasonText.text = timeOverSTR;
		}
		else
		{
			defeatReasonText.text = missionFailedSTR;
		}
	}
}
