// The entertainment characters moved by touch, and the device camera's backdrop.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// Drives the entertainment scene with clicks, the mouse and touches. It places, names, drags,
/// rotates, scales and removes characters, buys items with credits, and checks the device camera
/// textures on the backdrops.
/// </summary>
public class EntertainmentTests
{
	[Fact]
	public void TheFirstCharacterIsPlacedNamedMovedAndRemoved()
	{
		Start("Entertainment");
		Do("frames 1", "click ItemButton(Clone)", "wait 0.5");
		GameObject robot = EngineHost.Find("Robot(Clone)");
		Assert.Equal(new Vector3(0f, 1f, 0f), robot.transform.position);
		Do("mouse 640 360", "mousedown", "mouseup");
		AssertSaw("ObjectName: Robot(Clone)");
		// Unlocks the robot and drags a finger from the screen centre 260 pixels to the right.
		Do("click LockButton", "touch 0 begin 640 360", "touch 0 move 900 360", "touch 0 end 900 360");
		Assert.True(robot.transform.position.x > 1f);
		Do("click ProgramController ShowPanelRemove", "click ProgramController RemoveObject");
		Assert.True(robot == null);

		GameObject canvas = EngineHost.Find("Canvas");
		Do("click ProgramController HideMenu");
		Assert.False(canvas.activeSelf);
		Do("mousedown", "mouseup");
		Assert.True(canvas.activeSelf);
		Do("click ProgramController OpenPromoLink", "level Entertainment", "frames 1");
		AssertSaw("Open URL: market://");
		// The promo icon's blink is started once, even after the scene is loaded again.
		Assert.Single(EngineHost.Lines, l => l.Contains("animates PromoIconBlink"));
	}

	[Fact]
	public void TwoFingersRotateAboutYOrXScaleOrMoveInDepthByTheirGesture()
	{
		Start("Entertainment");
		Do("frames 1", "click ItemButton(Clone)", "wait 0.5");
		Transform robot = EngineHost.Find("Robot(Clone)").transform, body = EngineHost.Find("RobotBody").transform;
		// The fingers start 480 apart and level. Both moves keep about 480 between them, but turn
		// the line between them about 15 and then about 30 degrees, giving a local yaw near -30,
		// which reads as 330.
		Gesture("0 move 408.2 297.9 1 move 871.8 422.1", "0 move 431.2 240 1 move 848.8 480");
		Assert.Equal(330.2f, body.localEulerAngles.y, 0.1f);
		Do("click ProgramController ChangeRotate");
		Gesture("0 move 408.2 297.9 1 move 871.8 422.1", "0 move 431.2 240 1 move 848.8 480");
		Assert.Equal(330.2f, body.localEulerAngles.x, 0.1f);
		Gesture("0 move 350 360 1 move 930 360", "0 move 300 360 1 move 980 360");
		Assert.Equal(1.33f, body.localScale.x, 0.01f);
		Assert.Equal(0f, robot.position.z, 0.01f);
		// Both fingers move 40 pixels down while staying 480 apart, with no turn.
		Gesture("0 move 400 380 1 move 880 380", "0 move 400 400 1 move 880 400");
		Assert.Equal(3.7f, robot.position.z, 0.01f);
		Do("click ProgramController Reset");
		Assert.Equal(Vector3.zero, robot.position);
		Assert.Equal(Vector3.one, body.localScale);
		// A first move that turns and spreads the fingers at once, then a pinch: the pinch still scales.
		Gesture("0 move 380 300 1 move 900 420", "0 move 328 288 1 move 952 432", "0 move 276 276 1 move 1004 444");
		Assert.Equal(1.36f, body.localScale.x, 0.01f);
	}

	// Unlocks the character, puts two fingers down, moves them together (a frame each move) and lifts them.
	static void Gesture(params string[] moves)
	{
		Do("click LockButton", "touch 0 begin 400 360", "touch 1 begin 880 360");
		foreach (string move in moves) Do("touch " + move);
		Do("touch 0 end 0 0 1 end 0 0", "click LockButton");
	}

	[Fact]
	public void TooFewCreditsLeaveTheBuyButtonDisabled()
	{
		Start("Entertainment", "CreditsAvailable=299");
		Do("frames 1", "click ProgramController ItemSelected 1");
		Assert.True(EngineHost.Find("BuyPanel").activeSelf);
		// Item 1 costs 300, one credit more than the 299 held.
		AssertSaw("CreditsToSpend: 300");
		Assert.False(Find<Button>("BuyButton").interactable);
		Assert.True(EngineHost.Find("Dinosaur(Clone)") == null);
	}

	[Fact]
	public void BuyingSpendsTheCreditsUnlocksTheItemAndWithAllSixOnHolidays()
	{
		Start("MainMenu", "CreditsAvailable=1000", "EntertainmentARMarkerUnlock1=1", "EntertainmentARMarkerUnlock2=1",
			"EntertainmentARBattleUnlock1=1", "EntertainmentARBattleUnlock2=1");
		Do("frames 1", "level Entertainment", "frames 1", "click ProgramController ItemSelected 1");
		Assert.True(Find<Button>("BuyButton").interactable);
		Do("click BuyButton");
		// 1000 less 700 shows item 1 cost 300; the second purchase, down to 100, costs 600.
		Assert.Equal(700, Pref("CreditsAvailable"));
		Assert.Equal(1, Pref("EntertainmentGEOUnlock1"));
		AssertSaw("Sound Buy");
		Assert.False(EngineHost.Find("BuyPanel").activeSelf);
		AssertNotSaw("Achievement unlocked: " + GPGManager.AchievementsDict[Type_Achievements.OnHolidays].id);
		Do("click ProgramController ItemSelected 2", "click BuyButton", "click ProgramController ItemSelected 2");
		Assert.Equal(100, Pref("CreditsAvailable"));
		// Four unlocks were preset, so the two bought here make all six.
		AssertSaw("Achievement unlocked: " + GPGManager.AchievementsDict[Type_Achievements.OnHolidays].id);
		Assert.NotNull(EngineHost.Find("Astronaut(Clone)"));
	}

	[Fact]
	public void TheDeviceCameraPlaysOnTheBackdropsAndStopsWithThem()
	{
		Start("Entertainment");
		Do("frames 1");
		WebCamTexture[] shown = {
			(WebCamTexture)Find<MeshRenderer>("Backdrop").material.mainTexture,
			(WebCamTexture)Find<MeshRenderer>("BackdropEdge").material.mainTexture,
			(WebCamTexture)Find<MeshRenderer>("CameraPlane").material.mainTexture,
			(WebCamTexture)Find<webCam>("CameraQuad").mat.mainTexture };
		Assert.All(shown, t => Assert.True(t.isPlaying));
		// Backdrop and BackdropEdge show the same texture, so the stop check on shown[0] covers
		// both.
		Assert.Same(shown[0], shown[1]);
		Do("click CameraScreen SetWCTexture Backdrop", "level ARMarker");
		Assert.False(shown[0].isPlaying);
		Assert.False(shown[2].isPlaying);
		Assert.False(shown[3].isPlaying);
	}
}
