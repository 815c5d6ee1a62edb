/*
 * A flag component set in the Inspector, with no behaviour of its own.
 */
using UnityEngine;

public class InteractiveItemConfiguration : MonoBehaviour {
		
	public bool reloadAfterInteraction;
}
