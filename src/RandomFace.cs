/*
 * Every secondsBetweenChanges seconds, after a first wait of twice that, sets the emotion
 * control's face to a random value from 0 to 79.
 */
using UnityEngine;

public class RandomFace : MonoBehaviour {


	public ARIEmotionControl ARIemotion;
	public AudioClip audioFaceChange;
	public float secondsBetweenChanges =5.0f;

	// Use this for initialization
	void Start () {
	
		InvokeRepeating("ChangeFace",secondsBetweenChanges*2,secondsBetweenChanges);
	}

	void ChangeFace()
	{
		ARIemotion.SetFaceEmotion((Type_ARIFaceEmotion)(Random.Range(0,80)));
	}
}
