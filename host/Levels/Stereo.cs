// Levels Stereo and FullScreen: the stereo view tools (eye cameras, split and offset values, gaze calibration, HUD replica, layout and effect helpers).
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	[Level("Stereo")]
	static void Stereo()
	{
		Art.Obj("ViewMode").Add<SetViewMode>().stereoMode = true;

		// The full-screen camera has no parent and fills the whole viewport. The two eye cameras
		// sit under Head, 0.03 either side of it (0.06 apart), and each takes one half of the
		// screen: the left eye covers x 0 to 0.5 and the right eye covers x 0.5 to 1.
		Camera full = StereoEye("CameraFull", Vector3.zero, new Rect(0f, 0f, 1f, 1f), null);
		GameObject head = Art.Obj("Head");
		Camera left = StereoEye("CameraL", new Vector3(-0.03f, 0f, 0f), new Rect(0f, 0f, 0.5f, 1f), head.transform);
		Camera right = StereoEye("CameraR", new Vector3(0.03f, 0f, 0f), new Rect(0.5f, 0f, 0.5f, 1f), head.transform);
		// Clearing the right eye's tag keeps it out of lookups by the MainCamera tag, such as
		// Camera.main, whatever tag Art.MainCamera gave it.
		right.tag = "Untagged";
		// The calibrator sits on the right eye, and it is the one object that all four calibration
		// buttons below are handed.
		StereoCalibrator calibrator = right.gameObject.Add<StereoCalibrator>();
		FullScreenOrStereo views = head.Add<FullScreenOrStereo>();
		views.camL = left.gameObject;
		views.camR = right.gameObject;
		views.camFull = full.gameObject;

		GameObject calibration = Art.Obj("Calibration");
		// The mask is built by shifting 1 by the layer index, so a layer at index 8 gives 256; it
		// matches the Calibration layer the buttons are put on in StereoButton.
		calibration.Add<GUICalibration>().layer = 1 << LayerMask.NameToLayer("Calibration");
		// The buttons sit one unit left, right, up and down of centre at depth 5. Left and right
		// act on the x axis and up and down on the y axis, and positive is set for right and up
		// only.
		StereoButton("CalibrateLeft", new Vector3(-1f, 0f, 5f), Type_CameraAxis.x, false, calibrator, calibration.transform);
		StereoButton("CalibrateRight", new Vector3(1f, 0f, 5f), Type_CameraAxis.x, true, calibrator, calibration.transform);
		StereoButton("CalibrateUp", new Vector3(0f, 1f, 5f), Type_CameraAxis.y, true, calibrator, calibration.transform);
		StereoButton("CalibrateDown", new Vector3(0f, -1f, 5f), Type_CameraAxis.y, false, calibrator, calibration.transform);

		GameObject canvas = Art.UI("Canvas");
		Material split = Art.Mat("StereoSplit");
		split.SetFloat("_EyeDistanceStep", -0.39f);
		// StereoSplitValue is handed the split material together with a text child that sits under
		// it.
		StereoSplitValue splitValue = Art.UI("SplitValue", canvas.transform).Add<StereoSplitValue>();
		splitValue.mat = split;
		splitValue.tx = Art.Text("SplitText", splitValue.transform);

		// The screen, the target and the logo are all placed at depth 10.
		GameObject screen = Art.Obj("StereoScreen", new Vector3(0f, 0f, 10f));
		screen.Add<MeshRenderer>().sharedMaterial = Art.Mat("StereoScreen");
		screen.Add<MatOffsetModifier>().rend = screen.GetComponent<MeshRenderer>();

		HUDReplicator replicator = Art.Obj("HUDReplicator").Add<HUDReplicator>();
		replicator.referenceCam = left;
		replicator.replicateCam = right;
		replicator.zDepthMarker = Art.Obj("DepthMarker").transform;
		// graphicObjects and replicatedObjects are paired by index (LifeL with LifeR, AmmoL with
		// AmmoR). Only the left graphics are given positions here.
		replicator.graphicObjects = new Graphic[] { Art.Image("LifeL", canvas.transform), Art.Image("AmmoL", canvas.transform) };
		replicator.replicatedObjects = new Graphic[] { Art.Image("LifeR", canvas.transform), Art.Image("AmmoR", canvas.transform) };
		replicator.graphicObjects[0].transform.position = new Vector3(100f, 600f, 0f);
		replicator.graphicObjects[1].transform.position = new Vector3(540f, 120f, 0f);

		ScreenPointsCalculator points = Art.Obj("ScreenPoints").Add<ScreenPointsCalculator>();
		points.t = Art.Obj("Target", new Vector3(0f, 0f, 10f)).transform;
		points.cameraL = left;
		points.cameraR = right;

		// The logo is asked for the top right corner at 0.2 of the screen with a margin of 20. Its
		// corner markers at (-1, -0.5) and (1, 0.5) mark out a 2 by 1 box around it.
		ObjectPosition logo = Art.Obj("Logo", new Vector3(0f, 0f, 10f)).Add<ObjectPosition>();
		logo.position_Of_Screen = Type_PositionOfScreen.top_Right;
		logo.percentage_Of_Size_Respect_Screen = 0.2f;
		logo.margin_Of_Security = 20f;
		logo.bottom_Left = Art.Obj("LogoBottomLeft", new Vector3(-1f, -0.5f, 0f), logo.transform);
		logo.top_Right = Art.Obj("LogoTopRight", new Vector3(1f, 0.5f, 0f), logo.transform);

		adjustMeshSize backdrop = Art.Obj("Backdrop").Add<adjustMeshSize>();
		backdrop.cam = full;
		backdrop.meshFilter = backdrop.gameObject.Add<MeshFilter>();

		dragImage zoom = Art.UI("Zoom", canvas.transform).Add<dragImage>();
		// The zoom marker nests inside the thumbnail with zero size, and the big image nests
		// inside the restricted view. The big image at 2000 by 1000 is ten times the 200 by 100
		// thumbnail.
		zoom.thumbnail = StereoRect("Thumbnail", zoom.transform, 200f, 100f);
		zoom.zoomMarker = StereoRect("ZoomMarker", zoom.thumbnail, 0f, 0f);
		zoom.restrictedView = StereoRect("View", zoom.transform, 400f, 300f);
		zoom.bigImage = StereoRect("BigImage", zoom.restrictedView, 2000f, 1000f);

		BatchGeometry batch = Art.Obj("Batcher").Add<BatchGeometry>();
		GameObject[] roots = new GameObject[8];
		GameObject[][] groups = new GameObject[8][];
		// Each of the eight roots gets two walls, so the names run from Wall1a and Wall1b up to
		// Wall8a and Wall8b.
		for (int i = 0; i < 8; i++)
		{
			roots[i] = Art.Obj("BatchRoot" + (i + 1));
			groups[i] = new GameObject[] { Art.Obj("Wall" + (i + 1) + "a", roots[i].transform), Art.Obj("Wall" + (i + 1) + "b", roots[i].transform) };
		}
		// The arrays are copied by hand because the component keeps eight separate root fields and
		// eight separate group fields.
		batch.root1 = roots[0]; batch.root2 = roots[1]; batch.root3 = roots[2]; batch.root4 = roots[3];
		batch.root5 = roots[4]; batch.root6 = roots[5]; batch.root7 = roots[6]; batch.root8 = roots[7];
		batch.group1 = groups[0]; batch.group2 = groups[1]; batch.group3 = groups[2]; batch.group4 = groups[3];
		batch.group5 = groups[4]; batch.group6 = groups[5]; batch.group7 = groups[6]; batch.group8 = groups[7];

		Art.Obj("Scanlines").Add<TextureCycle>().mat = Art.Mat("Scanlines");
		intermitentLight beacon = Art.Obj("Beacon").Add<intermitentLight>();
		beacon.mat = Art.Mat("Beacon");
		beacon.intensity = 2f;
		beacon.secondsToComplete = 1f;
		ImageFill fill = Art.UI("LoadingBar", canvas.transform).Add<ImageFill>();
		fill.image = Art.Image("LoadingBarImage", fill.transform);
		// The loading bar is given a timeToFill of 3.
		fill.timeToFill = 3;
	}

	/// <summary>The same tools in the full-screen view: CameraFull on, both eye cameras off.</summary>
	[Level("FullScreen")]
	static void FullScreen()
	{
		// FullScreen builds the whole stereo scene first and then turns the flag off. The lookup
		// depends on Stereo naming that object ViewMode, and the flag must be set after Stereo has
		// run.
		Stereo();
		EngineHost.Find("ViewMode").GetComponent<SetViewMode>().stereoMode = false;
	}

	/// <summary>
	/// The position is relative to the parent when one is given. The full-screen camera passes
	/// null.
	/// </summary>
	static Camera StereoEye(string name, Vector3 position, Rect rect, Transform parent)
	{
		Camera cam = Art.MainCamera(position, parent);
		cam.name = name;
		cam.rect = rect;
		return cam;
	}

	static void StereoButton(string name, Vector3 position, Type_CameraAxis axis, bool positive, StereoCalibrator calibrator, Transform parent)
	{
		// Each button is a 0.3 sphere on the Calibration layer, so the mask set on GUICalibration
		// covers it; each step moves by 0.01.
		CalibrateCamera button = Art.Sphere(name, position, 0.3f, "Calibration", parent).Add<CalibrateCamera>();
		button.calibrator = calibrator;
		button.axis = axis;
		button.positive = positive;
		button.value = 0.01f;
	}

	static RectTransform StereoRect(string name, Transform parent, float width, float height)
	{
		// The cast relies on Art.UI giving an object that has a RectTransform. Setting sizeDelta
		// to 0 by 0 leaves the zoom marker with no size of its own.
		RectTransform rt = (RectTransform)Art.UI(name, parent).transform;
		rt.sizeDelta = new Vector2(width, height);
		return rt;
	}
}
