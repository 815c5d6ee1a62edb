/*
 * Publishes aSource statically in Awake so static calls can play or stop voice clips; Reset stops
 * playback.
 */
using UnityEngine;

public class ARISoundCenter : PC_ActionOption {
	
	public AudioSource aSource;
	public static AudioSource saSource;
	
	void Awake()
	{
		saSource = aSource;
	}
	
	public static void PlayVoice(AudioClip ac)
	{
		saSource.clip = ac;
		saSource.Play();
	}
	
	public static void StopVoice()
	{
		saSource.Stop();
	}
	
	public void Reset()
	{
		StopVoice();
	}
}
