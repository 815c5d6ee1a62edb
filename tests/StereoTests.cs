// The stereo view tools.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class StereoTests
{
	// Screen points to a tenth of a pixel.
	class Near : System.Collections.Generic.IEqualityComparer<Vector3>
	{
		public bool Equals(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 0.1f; }
		public int GetHashCode(Vector3 v) { return 0; }
	}

	[Fact]
	public void TheStereoViewShowsBothEyesAndItsTools()
	{
		Start("Stereo");
		Do("frames 1");
		// The stereo scene turns the full camera off and uses both eye cameras; no Batcher object
		// is left after the first frame.
		Assert.False(EngineHost.Find("CameraFull").activeSelf);
		Assert.True(EngineHost.Find("CameraL").activeSelf && EngineHost.Find("CameraR").activeSelf);
		Assert.Null(EngineHost.Find("Batcher"));
		AssertSaw("Diff: ");

		// Next twice, Previous once and one EyeDistanceAdd: the split text reads -0.34 and the
		// shader step -0.59, also printed by the GUI.
		Do("click SplitValue Next", "click SplitValue Next", "click SplitValue Previous", "click StereoScreen EyeDistanceAdd");
		// Parsed with the invariant culture so the decimal mark of the machine does not matter.
		Assert.Equal(-0.34f, float.Parse(Find<Text>("SplitText").text, System.Globalization.CultureInfo.InvariantCulture), 4);
		Assert.Equal(-0.59f, Find<MeshRenderer>("StereoScreen").material.GetFloat("_EyeDistanceStep"), 4);
		AssertSaw("GUI: -0.59");

		Camera full = Find<Camera>("CameraFull"), left = Find<Camera>("CameraL");
		Vector3 lifeR = EngineHost.Find("LifeR").transform.position;
		// LifeR sits 95 to 100 px right of the 640 px screen centre, at height 600.
		Assert.InRange(lifeR.x - 640f, 95f, 100f);
		Assert.Equal(600f, lifeR.y, 2);
		Assert.Equal(new Vector3(100f, 600f, 150f), left.WorldToScreenPoint(EngineHost.Find("DepthMarker").transform.position), new Near());
		Assert.Equal(new Vector3(1260f, 700f, 10f), full.WorldToScreenPoint(EngineHost.Find("LogoTopRight").transform.position), new Near());
		// The backdrop's third vertex maps to the top-right corner of the 1280 × 720 screen.
		Assert.Equal(new Vector3(1280f, 720f, 10f), full.WorldToScreenPoint(Find<MeshFilter>("Backdrop").mesh.vertices[2]), new Near());

		RectTransform marker = (RectTransform)EngineHost.Find("ZoomMarker").transform;
		// Compared with == so Unity's approximate Vector2 equality applies.
		Assert.True(marker.sizeDelta == new Vector2(40f, 30f));
		// A drag on BigImage to 800,350 moves the 40 × 30 marker to -80,-35, and Reset returns it
		// to 0.
		Do("drag BigImage 800 350", "frames 1");
		Assert.Equal(new Vector3(-80f, -35f, 0f), marker.localPosition);
		Do("click Zoom Reset", "frames 1");
		Assert.Equal(Vector3.zero, marker.localPosition);

		// At 1.5 s the bar, the scanline offset and the beacon are mid-animation; by 3 s the bar
		// has turned itself off.
		Do("wait 1.5");
		Assert.True(Find<ImageFill>("LoadingBar").enabled);
		Assert.InRange(EngineHost.Find("Scanlines").GetComponent<TextureCycle>().mat.GetTextureOffset("_DispTex").x, 0.01f, 0.99f);
		Assert.InRange(Find<intermitentLight>("Beacon").mat.GetFloat("_EmissivePower"), 0.01f, 2f);
		Do("wait 1.5");
		Assert.False(Find<ImageFill>("LoadingBar").enabled);
	}

	[Fact]
	public void TheFullScreenViewShowsOnlyTheFullCamera()
	{
		Start("FullScreen");
		Do("frames 1");
		Assert.True(EngineHost.Find("CameraFull").activeSelf);
		Assert.False(EngineHost.Find("CameraL").activeSelf || EngineHost.Find("CameraR").activeSelf);
	}

	[Fact]
	public void TheLoadingBarFillsOverItsTime()
	{
		Start("Stereo");
		Do("wait 1.5");
		// Half full at 1.5 s and full at 3 s.
		Assert.InRange(Find<Image>("LoadingBarImage").fillAmount, 0.45f, 0.55f);
		Do("wait 1.5");
		Assert.Equal(1f, Find<Image>("LoadingBarImage").fillAmount);
	}

	[Fact]
	public void LookingAtACalibrationButtonMovesTheRightEyeOncePerLook()
	{
		Start("Stereo");
		Transform eye = EngineHost.Find("CameraR").transform;
		// One look at CalibrateRight leaves the eye at x 0.04.
		Do("frames 1", "look CalibrateRight", "wait 1");
		Assert.Equal(0.04f, eye.localPosition.x, 4);
		// Moving straight from one button to another is not a new look, so y stays 0.
		Do("look CalibrateUp");
		Assert.Equal(0f, eye.localPosition.y, 4);
		Do("look away", "look CalibrateUp", "look away", "look CalibrateLeft", "look away", "look CalibrateLeft");
		// Each look after looking away counts once: Up gives y 0.01, and two Left looks take x
		// from 0.04 to 0.02.
		Assert.Equal(new Vector3(0.02f, 0.01f, 0f), eye.localPosition);
	}
}
