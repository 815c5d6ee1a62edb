/*
 * Switches the game objects of a login and a logout button so only one is shown, starting in the
 * logged-out state; the two public methods move between the states.
 */
using UnityEngine;

public class SwitchButtons : MonoBehaviour
{
	public RectTransform buttonLogin;
	public RectTransform buttonLogout;

	void Start()
	{
		SetButtonsAsLoggedOut();
	}

	public void SetButtonsAsLoggedIn()
	{
		SetLoginButtonActive(false);
		SetLogoutButtonActive(true);
	}

	public void SetButtonsAsLoggedOut()
	{
		SetLoginButtonActive(true);
		SetLogoutButtonActive(false);
	}

	void SetLoginButtonActive(bool active)
	{
		SetButtonActive(buttonLogin, active);
	}

	void SetLogoutButtonActive(bool active)
	{
		SetButtonActive(buttonLogout, active);
	}

	static void SetButtonActive(RectTransform button, bool active)
	{
		button.gameObject.SetActive(active);
	}
}
