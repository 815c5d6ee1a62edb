/*
 * Handles a sign-in retry prompt: both actions destroy it, and retry first asks GPGManager to sign
 * in again.
 */
using UnityEngine;

public class GPGLoginRetry : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void RetryLogin ()
	{
		GPGManager.Authenticate ();
		Destroy (gameObject);
	}

	public void IgnoreLogin ()
	{
		Destroy (gameObject);
	}
}
