/*
 * Publishes the inspector curve as the static curve every DoorAnimation evaluates.
 */
using UnityEngine;

public class DoorStaticDataLoader : MonoBehaviour {

	public AnimationCurve doorMovementCurve;



	void Awake()
	{
		DoorAnimation.animationcv =  doorMovementCurve;
	}
}
