/*
 * The HUD shield bars, one image per life point (the R set is the right eye's copy in stereo).
 * SetShieldLife shows the life at once; ShowShieldLife blinks between the old and the new life a
 * few times and then keeps the new one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShieldHUDAnimator : MonoBehaviour
{
	public Image[] shieldBarsL;
	public Image[] shieldBarsR;

	public int blinks = 6;
	public float secondsBetweenBlinks = 0.15f;

	private int fromLife;
	private int toLife;
	private int blinksDone;

	public void SetShieldLife(int life)
	{
		CancelInvoke();
		ShowBars(life);
	}

	public void ShowShieldLife(int from, int to)
	{
		CancelInvoke();
		fromLife = from;
		toLife = to;
		blinksDone = 0;
		Blink();
	}

	void Blink()
	{
		if(blinksDone >= blinks)
		{
			ShowBars(toLife);
		}
		else
		{
			ShowBars(blinksDone % 2 == 0 ? toLife : fromLife);
			blinksDone++;
			Invoke("Blink", secondsBetweenBlinks);
		}
	}

	void ShowBars(int life)
	{
		for(int i=0;i<shieldBarsL.Length;i++)
		{
			shieldBarsL[i].enabled = i < life;
			if(shieldBarsR.Length > 0)
			{
				shieldBarsR[i].enabled = i < life;
			}
		}
	}
}
