// Level MainMenu: the control-mode choice (pad or gyroscope), the menu panels, the login buttons and the Play Games services.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	[Level("MainMenu")]
	static void MainMenu()
	{
		Art.MainCamera(Vector3.zero);
		GameObject canvas = Art.UI("Canvas");

		// The control mode panel plays ShowControlMode. The menu panel has two clips, one to show
		// and one to hide.
		Animation controlMode = Art.UI("ControlModePanel", canvas.transform).Add<Animation>();
		controlMode.AddClip("ShowControlMode");
		Animation menuPanel = Art.UI("MenuPanel", canvas.transform).Add<Animation>();
		menuPanel.AddClip("ShowMenu");
		menuPanel.AddClip("HideMenu");

		GameObject menu = Art.Obj("MainMenu");
		ChangeLevelPrologue change = menu.Add<ChangeLevelPrologue>();
		change.prologueLevel = "Prologue";
		change.mainLevel = "TrainingRoom";
		MainMenuController controller = menu.Add<MainMenuController>();
		controller.changeLevel = change;
		// The controller gets the control mode animation, while Menu below gets the menu panel's.
		controller.anim = controlMode;
		menu.Add<Menu>().menu = menuPanel;
		menu.Add<LoadScene>();
		menu.Add<NeverSleep>();
		menu.Add<keepAlive>();

		GameObject optionsPanel = Art.UI("OptionsPanel", canvas.transform);
		GameObject creditsPanel = Art.UI("CreditsPanel", canvas.transform);
		// Credits start hidden, so the back button made as its child below is hidden with it.
		creditsPanel.SetActive(false);
		ChangePanel toCredits = Art.UI("CreditsButton", canvas.transform).Add<ChangePanel>();
		toCredits.panelToShow = creditsPanel;
		toCredits.panelToHide = optionsPanel;
		// The two ChangePanel buttons swap the same pair in opposite directions.
		ChangePanel toOptions = Art.UI("BackButton", creditsPanel.transform).Add<ChangePanel>();
		toOptions.panelToShow = optionsPanel;
		toOptions.panelToHide = creditsPanel;

		SwitchButtons login = Art.UI("LoginButtons", canvas.transform).Add<SwitchButtons>();
		Button buttonLogin = Art.Button("ButtonLogin", login.transform);
		buttonLogin.onClick.AddListener(login.SetButtonsAsLoggedIn);
		// The cast needs the button's transform to be a RectTransform, or it throws
		// InvalidCastException.
		login.buttonLogin = (RectTransform)buttonLogin.transform;
		Button buttonLogout = Art.Button("ButtonLogout", login.transform);
		buttonLogout.onClick.AddListener(login.SetButtonsAsLoggedOut);
		login.buttonLogout = (RectTransform)buttonLogout.transform;

		GameObject unlock = Art.Obj("UnlockAll");
		unlock.Add<UnlockAll>();
		// UnlockAll starts inactive.
		unlock.SetActive(false);

		Art.Obj("Music").Add<DontDestroyOnLoad>();

		GameObject gpg = Art.Obj("GPGManager");
		gpg.Add<GPGManager>();
		// GPGManager and Music each get DontDestroyOnLoad.
		gpg.Add<DontDestroyOnLoad>();
		Art.Obj("AchievementsMainMenu").Add<AchievementsMainMenu>();
		Art.Resource(Art.UI("GPGLoginRetryCanvas")).Add<GPGLoginRetry>();
	}
}
