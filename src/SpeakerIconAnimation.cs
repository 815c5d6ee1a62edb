/*
 * Animates a speaker icon on one or two sides: sprite 0 stays shown, and each step lights one more
 * of the following sprites until the fourth step hides them again.
 */
using UnityEngine;

public class SpeakerIconAnimation : MonoBehaviour {


	public GameObject[] speakerSpritesL;
	public GameObject[] speakerSpritesR;

	public float secondsToChange;

	int currentIcon;

	public void ShowSpeaker()
	{
		HideSpeakerLines();
		speakerSpritesL[0].SetActive(true);
		if(speakerSpritesR.Length > 0)
		{
			speakerSpritesR[0].SetActive(true);
		}
		currentIcon = 0;
		CancelInvoke();
		InvokeRepeating("SpeakerAnimationStep",0,secondsToChange);
		
	}
	public void HideSpeaker()
	{

		CancelInvoke();
		for(int i=0;i<speakerSpritesL.Length;i++)
		{
			speakerSpritesL[i].SetActive(false);
			if(speakerSpritesR.Length > 0)
			{
				speakerSpritesR[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// From ShowSpeaker the index runs 1, 2, 3, then 4 wraps to 0 and shows only sprite 0. Each
	/// side therefore needs at least four sprites, and a non-empty right side needs at least as
	/// many as the left.
	/// </summary>
	public void SpeakerAnimationStep()
	{
		currentIcon++;
		if(currentIcon == 4)
		{
			currentIcon = 0;
			HideSpeakerLines();
		}

		for(int i=0;i<=currentIcon;i++)
		{
			speakerSpritesL[i].SetActive(true);
			if(speakerSpritesR.Length > 0)
			{
				speakerSpritesR[i].SetActive(true);
			}
		}
	}


	void HideSpeakerLines()
	{
		for(int i=1;i<speakerSpritesL.Length;i++)
		{
			speakerSpritesL[i].SetActive(false);
			if(speakerSpritesR.Length > 0)
			{
				speakerSpritesR[i].SetActive(false);
			}
		}
	}




}
