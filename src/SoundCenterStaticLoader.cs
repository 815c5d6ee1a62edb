/*
 * Copies the scene's audio sources and speaker animation into SoundCenter's static fields when it
 * wakes, runs SoundCenter.Init, and then removes only this component.
 */
using UnityEngine;

public class SoundCenterStaticLoader : MonoBehaviour {

	public AudioSource[]	aSourceFxsSet1, aSourceFxsSet2, aSourceFxsSet3, aSourceFxsSet4;
	public AudioSource		aSourceBGMusic;

	public SpeakerIconAnimation		speakerAnimation;

	void Awake()
	{
		SoundCenter.speakerAnimation		=	speakerAnimation;

		SoundCenter.aSourceBGMusic			=	aSourceBGMusic;
		SoundCenter.aSourceFxsSet1			=	aSourceFxsSet1;
		SoundCenter.aSourceFxsSet2			=	aSourceFxsSet2;
		SoundCenter.aSourceFxsSet3			=	aSourceFxsSet3;
		SoundCenter.aSourceFxsSet4			=	aSourceFxsSet4;
		// Init must come after these assignments, because it reads aSourceBGMusic.
		SoundCenter.Init();

		Destroy(this);
	}
}
