// Level Controls: the camera rig turned by the on-screen pad (pad mode) or by the gyroscope (gyro mode), and the aim that follows the turn between two limits.
using UnityEngine;

public static partial class Levels
{
	[Level("Controls")]
	static void Controls()
	{
		GameObject rig = Art.Obj("CameraRig");
		OrbitControllerGyro gyro = rig.Add<OrbitControllerGyro>();
		Camera cam = Art.MainCamera(Vector3.zero, rig.transform);

		// The pad on the screen (positions in pixels): its dot moves up to the right and up anchors' distance.
		GameObject canvas = Art.UI("Canvas");
		GameObject pad = Art.UI("GamePad", canvas.transform);
		pad.transform.position = new Vector3(200, 200, 0);
		VirtualPadController virtualPad = pad.Add<VirtualPadController>();
		virtualPad.gamePad = pad.transform;
		virtualPad.centerAnchor = Art.UI("CenterAnchor", pad.transform).transform;
		virtualPad.rightAnchor = Art.UI("RightAnchor", pad.transform).transform;
		virtualPad.rightAnchor.localPosition = new Vector3(100, 0, 0);
		virtualPad.maxRightAnchor = Art.UI("MaxRightAnchor", pad.transform).transform;
		virtualPad.maxRightAnchor.localPosition = new Vector3(150, 0, 0);
		virtualPad.upAnchor = Art.UI("UpAnchor", pad.transform).transform;
		virtualPad.upAnchor.localPosition = new Vector3(0, 100, 0);
		virtualPad.joyDot = Art.UI("JoyDot", pad.transform).transform;
		virtualPad.positionMultiplier = 2;
		virtualPad.velocityCurveX = new AnimationCurve(new Keyframe(-1, 1), new Keyframe(0, 0), new Keyframe(1, 1));
		virtualPad.velocityCurveY = new AnimationCurve(new Keyframe(-1, 1), new Keyframe(0, 0), new Keyframe(1, 1));
		virtualPad.widthMaxSize = new float[] { 800, 100000 };
		virtualPad.scaleFactor = new float[] { 0.5f, 1 };

		PadCameraController padCamera = Art.Obj("PadControl").Add<PadCameraController>();
		padCamera.gyro = gyro;
		padCamera.virtualPad = virtualPad;
		padCamera.rotateX = cam.transform;
		padCamera.rotateY = rig.transform;

		// The aim: the turn since the level started moves it sideways (yaw) and ahead (pitch), within the two limits.
		OrientationDiffController diffX = Art.Obj("DiffX").Add<OrientationDiffController>();
		diffX.initialOrientation = Art.Obj("InitialX").transform;
		diffX.gyroOrientation = cam.transform;
		OrientationDiffController diffY = Art.Obj("DiffY").Add<OrientationDiffController>();
		diffY.initialOrientation = Art.Obj("InitialY").transform;
		diffY.gyroOrientation = cam.transform;
		AimPositionController aim = Art.Obj("Aim").Add<AimPositionController>();
		aim.diffControllerX = diffX;
		aim.diffControllerY = diffY;
		aim.leftLimit = Art.Obj("LeftLimit", new Vector3(-10, 0, -10)).transform;
		aim.rightLimit = Art.Obj("RightLimit", new Vector3(10, 0, 20)).transform;
	}
}
