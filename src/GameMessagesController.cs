/*
 * The HUD message area: two big text lines and a credits field, one text per eye in stereo. In a
 * stage (gameController set) it also runs the stage clock: it counts down
 * GameController.secondsToStartGame on the first big line, starts the combat, then shows the time
 * left of GameController.secondsToEndGame as mm:ss on the second line and reports the time over
 * when it reaches 0. A stage of 0 seconds has no limit and shows --:--.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMessagesController : MonoBehaviour
{
	public GameController gameController;

	public Text[] big1Text;
	public Text[] big2Text;
	public Text[] creditsText;

	private int countdown;
	private int secondsLeft;

	void Start ()
	{
		if(gameController != null)
		{
			countdown = GameController.secondsToStartGame;
			CountdownToStart();
		}
	}

	void CountdownToStart()
	{
		if(countdown <= 0)
		{
			SetTexts(big1Text, string.Empty);
			gameController.CombatStart();
			if(GameController.secondsToEndGame == 0)
			{
				SetTexts(big2Text, "--:--");
			}
			else
			{
				secondsLeft = GameController.secondsToEndGame;
				Clock();
			}
		}
		else
		{
			SetTexts(big1Text, countdown.ToString());
			countdown--;
			Invoke("CountdownToStart", 1f);
		}
	}

	void Clock()
	{
		SetTexts(big2Text, Mathf.FloorToInt(secondsLeft/60f).ToString().PadLeft(2,"0"[0])+":"+Mathf.FloorToInt(secondsLeft%60f).ToString().PadLeft(2,"0"[0]));
		if(secondsLeft <= 0)
		{
			gameController.TimeOver();
		}
		else
		{
			secondsLeft--;
			Invoke("Clock", 1f);
		}
	}

	public void GameFinished()
	{
		CancelInvoke();
		ClearBig();
	}

	public void ClearBig()
	{
		SetTexts(big1Text, string.Empty);
		SetTexts(big2Text, string.Empty);
		SetTexts(creditsText, string.Empty);
	}

	public void ShowBig1Text(string message)
	{
		SetTexts(big1Text, message);
	}

	public void ShowBig2Text(string message)
	{
		SetTexts(big2Text, message);
	}

	public void ShowCredits(int credits)
	{
		SetTexts(creditsText, credits.ToString());
	}

	void SetTexts(Text[] texts, string message)
	{
		foreach(Text textObject in texts)
		{
			textObject.text = message;
		}
	}
}
