/*
 * Builds a running score from rounds. Points gather in the static combinedScore and are shown as a
 * pending bonus. CloseCombinedCount then adds them to the total and clears them.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {
	public HUDTextController		newScoreText;
	public HUDTextController		TotalScoreText;

	private int						totalScore;
	/// <summary>
	/// This field is static, so AddPoints works without an instance and every controller shares it.
	/// </summary>
	public static int				combinedScore;
	
	public void Init(){
		totalScore = 0;
		combinedScore = 0;
	}

	public static void	AddPoints(int points)
	{
		combinedScore += points;
	}

	public void UpdateCombinedScore()
	{
		newScoreText.Set("+" + combinedScore);
	}

	public int GetScore()
	{
		return totalScore;
	}
	
	public void CloseCombinedCount()
	{
		totalScore += combinedScore;

		newScoreText.Hide();
		TotalScoreText.Set("Score: " + totalScore, 1);

		combinedScore = 0;
	}

}
