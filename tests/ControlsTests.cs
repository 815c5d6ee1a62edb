// The camera turned by the on-screen pad or the gyroscope, and the aim that follows it.
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Checks the camera rig's yaw and the camera's pitch under the touch pad, where the dot rests at
/// (200, 200), and under the gyroscope. It also checks that the aim moves with the view.
/// </summary>
public class ControlsTests
{
	static Transform T(string name) { return EngineHost.Find(name).transform; }

	[Fact]
	public void InPadModeAFingerOnThePadTurnsTheViewAndTheDotComesBack()
	{
		Start("MainMenu");
		Do("frames 1", "level Controls", "touch 0 begin 250 200");
		Assert.Null(EngineHost.Find("CameraRig").GetComponent<OrbitControllerGyro>());
		// The dot starts under the finger, 50 pixels right of its rest point, and the rig turns
		// about 16 degrees in half a second.
		Assert.Equal(new Vector3(250, 200, 0), T("JoyDot").position);
		Do("wait 0.5");
		Assert.Equal(16, T("CameraRig").eulerAngles.y, 1);
		Assert.True(T("Aim").position.x > 0);
		Do("touch 0 move 200 600");
		// The finger is 400 pixels above the rest point, but the dot moves only 100 up.
		Assert.Equal(new Vector3(200, 300, 0), T("JoyDot").position);
		Do("touch 0 end 200 600", "frames 1");
		Assert.Equal(new Vector3(200, 200, 0), T("JoyDot").position);
		// A small negative pitch reads as 350 to 359, and a right vector with y of 0 means the
		// camera has not rolled.
		Assert.InRange(T("Camera").eulerAngles.x, 350f, 359f);
		Assert.Equal(0, T("Camera").right.y, 3);
	}

	[Fact]
	public void ThePadFingerKeepsTurningTheViewPastThePadWhileAnotherFingerIsDown()
	{
		Start("MainMenu");
		// Finger 1 goes down first, so the pad finger is not the first touch.
		Do("frames 1", "level Controls", "touch 1 begin 900 600", "touch 0 begin 250 200", "touch 0 move 200 600");
		Assert.Equal(new Vector3(200, 300, 0), T("JoyDot").position);
		Do("wait 1");
		Assert.InRange(T("Camera").eulerAngles.x, 280f, 330f);
	}

	[Fact]
	public void ThePitchStopsAtItsLimit()
	{
		Start("MainMenu");
		Do("frames 1", "level Controls", "touch 0 begin 200 290", "wait 3");
		Assert.InRange(T("Camera").eulerAngles.x, 280f, 282f);
		Do("touch 0 move 200 100", "wait 6");
		// 280 to 282 is about -80 degrees; with the finger 100 pixels below rest, the pitch stops
		// near +79.
		Assert.InRange(T("Camera").eulerAngles.x, 78f, 80f);
	}

	[Fact]
	public void InGyroModeTheDeviceTurnsTheViewAndTheAimStopsAtItsLimits()
	{
		Start("Controls");
		Do("gyro on 75 270 270", "frames 1");
		Assert.Null(EngineHost.Find("GamePad"));
		Assert.Equal(15, T("CameraRig").eulerAngles.y, 1);
		Assert.Equal(5, T("Aim").position.x, 1);
		Do("gyro on 30 270 270", "frames 1");
		Assert.Equal(10, T("Aim").position.x, 1);
		Do("gyro on 30 90 90", "frames 1");
		Assert.Equal(-10, T("Aim").position.x, 1);
	}
}
