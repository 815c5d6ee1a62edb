/*
 * Static audio hub: SoundCenterStaticLoader fills in the sources and calls Init, and then any code
 * can play effects and voices or query the background music. Each effect category has its own pool
 * of AudioSources used in turn. A new clip takes the next source in the pool and cuts off whatever
 * that source was still playing. Voice playback goes through ARISoundCenter, along with the
 * speaker icon.
 */
using UnityEngine;

public class SoundCenter : MonoBehaviour
{   
	public static AudioSource[]	aSourceFxsSet1, aSourceFxsSet2, aSourceFxsSet3, aSourceFxsSet4;
	public static AudioSource	aSourceBGMusic;

	private static int			lastFxsSet1Index, lastFxsSet2Index, lastFxsSet3Index, lastFxsSet4Index;
	/// <summary>
	/// The music is split into this many equal time segments.
	/// </summary>
	private static float		bgSoundSegmentNumber = 6.0f;
	private static float[]		bgSoundSegmentTimes;

	public static SpeakerIconAnimation		speakerAnimation;

	public static void Init()
	{
		// Init needs aSourceBGMusic to be set. With no clip, the segment table is empty and
		// GetBGSoundIndex returns 0.
		if(aSourceBGMusic.clip != null)
		{
			float segmentTime = aSourceBGMusic.clip.length / bgSoundSegmentNumber;
			// Each entry is the end time of a segment, so a 120-second clip gives 20, 40, 60, 80,
			// 100 and 120.
			bgSoundSegmentTimes = new float[]{
				segmentTime,
				segmentTime*2.0f,
				segmentTime*3.0f,
				segmentTime*4.0f,
				segmentTime*5.0f,
				aSourceBGMusic.clip.length};
		}else
		{
			bgSoundSegmentTimes = new float[0];
		}

		lastFxsSet1Index = lastFxsSet2Index = lastFxsSet3Index = lastFxsSet4Index = 0;
	}

	/***One Shoot Sounds***/
	public static void PlayOneShoot(AudioClip ac)
	{
		// Uses only the first source of set 1, and PlayOneShot plays over it without advancing the
		// rotation.
		aSourceFxsSet1[0].PlayOneShot(ac);
	}
	/*************/

	/***Sounds***/
	public static void PlayShoot(AudioClip ac)
	{
		PlayFXSet1(ac);
	}
	public static void PlayExplossion(AudioClip ac)
	{
		PlayFXSet2(ac);
	}
	public static void PlayAlert(AudioClip ac)
	{
		PlayFXSet3(ac);
	}
	/*************/

	/***SoundVoice***/
	public static void PlayVoice(AudioClip ac)
	{
		// The icon is shown before playback starts; hiding it is done separately through
		// StopVoiceIcon.
		ShowVoiceIcon();
		ARISoundCenter.PlayVoice(ac);
	}
	
	public static void StopVoice()
	{
		ARISoundCenter.StopVoice();
	}

	public static void ShowVoiceIcon()
	{
		speakerAnimation.ShowSpeaker();
	}
	public static void StopVoiceIcon()
	{
		speakerAnimation.HideSpeaker();
	}

	public static void VoicePlayerActive()
	{
	}
	/*************/

	/*Funciones privadas*/
	public static int GetBGSoundIndex()
	{
		// Finds the first segment whose end is at or after the music time. Segment indices 2 and 4
		// map to 1 and 2, and all others map to 0. For example, at 50 seconds into a 120-second
		// clip, index 2 matches and gives 1.
		for(int i=0; i<bgSoundSegmentTimes.Length; i++)
		{
			if(aSourceBGMusic.time <= bgSoundSegmentTimes[i])
			{
				switch(i)
				{
				case 0:
					return 0;
				case 1:
					return 0;
				case 2:
					return 1;
				case 3:
					return 0;
				case 4:
					return 2;
				case 5:
					return 0;
				}
			}
		}

		return 0;
	}
	private static void PlayFXSet1(AudioClip ac)
	{
		aSourceFxsSet1[lastFxsSet1Index].clip = ac;
		aSourceFxsSet1[lastFxsSet1Index].Play();
		
		// The index wraps around, so with three sources the plays go 0, 1, 2, 0.
		lastFxsSet1Index = (lastFxsSet1Index+1)%aSourceFxsSet1.Length;
	}

	private static void PlayFXSet2(AudioClip ac)
	{
		aSourceFxsSet2[lastFxsSet2Index].clip = ac;
		aSourceFxsSet2[lastFxsSet2Index].Play();
		lastFxsSet2Index = (lastFxsSet2Index+1)%aSourceFxsSet2.Length;
	}

	private static void PlayFXSet3(AudioClip ac)
	{
		aSourceFxsSet3[lastFxsSet3Index].clip = ac;
		aSourceFxsSet3[lastFxsSet3Index].Play();
		lastFxsSet3Index = (lastFxsSet3Index+1)%aSourceFxsSet3.Length;
	}

	private static void PlayFXSet4(AudioClip ac)
	{
		aSourceFxsSet4[lastFxsSet4Index].clip = ac;
		aSourceFxsSet4[lastFxsSet4Index].Play();
		lastFxsSet4Index = (lastFxsSet4Index+1)%aSourceFxsSet4.Length;
	}
	/*******************/
}
