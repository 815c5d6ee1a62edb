// Stand-in for the Unity engine: sound clips and audio sources, as plain state that prints what is played (not Unity's code).
using System;

namespace UnityEngine
{
	// A sound: a name and a length in seconds (the host makes them).
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	// Plays clips: a line on the screen for each, and isPlaying for the clip's length (looping if loop).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		[NonSerialized] bool playing;
		[NonSerialized] float playStart;

		public void Play()
		{
			if (clip == null || !CanPlay())
				return;
			playing = true;
			playStart = Time.time;
			Announce(clip);
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShot == null || !CanPlay())
				return;
			Announce(oneShot);
		}

		public void Stop() { playing = false; }

		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Time.time - playStart < clip.length); }
		}

		// Seconds into the clip being played; 0 when nothing plays.
		public float time
		{
			get
			{
				if (!isPlaying)
					return 0f;
				float t = Time.time - playStart;
				return loop && clip.length > 0f ? t % clip.length : t;
			}
		}

		bool CanPlay()
		{
			return enabled && gameObject.activeInHierarchy;
		}

		void Announce(AudioClip played)
		{
			EngineHost.Print("Sound " + played.name + " (" + gameObject.name + ")");
		}
	}
}
