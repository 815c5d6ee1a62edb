// Level Prologue: the typed intro over space, the Earth to look at, the flare, nine ships on their curves, the white fade.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	[Level("Prologue")]
	static void Prologue()
	{
		Camera cam = Art.MainCamera(Vector3.zero);
		Vector3 earthAt = new Vector3(30, -20, 50);
		// The Earth is on the Earth layer, which the picker's mask below selects.
		Art.Sphere("Earth", earthAt, 12, "Earth");

		GameObject canvas = Art.UI("Canvas");
		Text intro = Art.Text("IntroText", canvas.transform);
		TextWriterController writer = intro.gameObject.Add<TextWriterController>();
		writer.textToWrite = "LOG 01. THE SUN IS AWAKE.";
		writer.textField = new[] { intro };
		writer.secondsBetweenLetters = 0.1f;
		writer.secondsBetweenCursorBlinks = 0.5f;
		writer.delay = 0.5f;
		Image white = Art.Image("WhiteFade", canvas.transform);
		// The white fade starts with alpha 0, fully transparent.
		white.color = new Color(1, 1, 1, 0);
		ColorTween fade = white.gameObject.Add<ColorTween>();
		fade.graphic = white;

		// Brightness rises from 0 to 1 by 0.3 of the way, then falls to 0 at the end.
		AnimationCurve bright = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.3f, 1), new Keyframe(1, 0));
		Vector3 flareAt = new Vector3(-30, 10, 60);
		// The big flare runs 3 seconds. The three hit flares below run 1 second each on the same
		// curve.
		CurveLensBright big = PrologueFlare("Flare", flareAt, bright, 3);
		// Offsets from the Earth's centre: the first is (30, -20, 50) + (-8, 6, -8) = (22, -14,
		// 42).
		Vector3[] hitsAt = { earthAt + new Vector3(-8, 6, -8), earthAt + new Vector3(0, 10, -8), earthAt + new Vector3(8, 6, -8) };
		Vector3[] bendsAt = { new Vector3(-10, 30, 40), new Vector3(0, -10, 70), new Vector3(10, 25, 70) };

		GameObject ship = Art.Prefab(Art.Obj("Spaceship"));
		CurvePositionBezier flight = ship.Add<CurvePositionBezier>();
		flight.tfToMove = ship.transform;
		flight.origin = Art.Obj("Origin", ship.transform).transform;
		flight.anchor = Art.Obj("Anchor", ship.transform).transform;
		flight.destiny = Art.Obj("Destiny", ship.transform).transform;
		// Linear from 0 to 1, so the ship moves along its Bezier at an even rate.
		flight.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

		GameObject prologue = Art.Obj("Prologue");
		prologue.Add<AudioSource>();
		OptionsPickerController picker = prologue.Add<OptionsPickerController>();
		picker.activationCamera = cam;
		picker.layer = 1 << LayerMask.NameToLayer("Earth");
		ChangeScreen next = prologue.Add<ChangeScreen>();
		// This is the same level name that MainMenu uses as its main level.
		next.newScreen = "TrainingRoom";
		PrologueController controller = prologue.Add<PrologueController>();
		controller.textWritter = writer;
		controller.bgToWhite = fade;
		controller.optionsPicker = picker;
		controller.audioRecordStart = Art.Clip("RecordStart", 2);
		controller.audioRecordEnd = Art.Clip("RecordEnd", 2);
		controller.flareAudio = Art.Clip("FlareBurst", 3);
		controller.flarePosition = big.transform;
		controller.lensController = big;
		controller.changeLevel = next;
		controller.spaceshipsPrefab = ship;
		// Four arrays of 9, filled in step by the loop below, one entry per ship.
		controller.origins = new Transform[9];
		controller.anchors = new Transform[9];
		controller.destinies = new Transform[9];
		controller.secondsToComplete = new float[9];
		// Ships come in three groups of three. For i = 5, path = 1 and the y offset is (2 - 1) * 2
		// = 2, so ship 5 flies from the flare to bend 1 and on to hit 1, 2 units up, in 5 seconds.
		for (int i = 0; i < 9; i++)
		{
			int path = i / 3;
			Vector3 side = new Vector3(0, (i % 3 - 1) * 2, 0);
			controller.origins[i] = Art.Obj("ShipOrigin" + i, flareAt + side).transform;
			controller.anchors[i] = Art.Obj("ShipAnchor" + i, bendsAt[path] + side).transform;
			controller.destinies[i] = Art.Obj("ShipDestiny" + i, hitsAt[path] + side).transform;
			controller.secondsToComplete[i] = 4 + path;
		}
		// These equal the three group times 4 + path: 4, 5 and 6.
		controller.secondsToFlareHit = new float[] { 4, 5, 6 };
		controller.lensControllers = new CurveLensBright[3];
		for (int i = 0; i < 3; i++)
			controller.lensControllers[i] = PrologueFlare("Hit" + (i + 1), hitsAt[i], bright, 1);
		controller.secondsToLoadMainGame = 8;
		// The same intro Text is given here in a new array, separate from the writer's textField
		// array.
		controller.textFields = new[] { intro };
	}

	static CurveLensBright PrologueFlare(string name, Vector3 position, AnimationCurve curve, float seconds)
	{
		GameObject go = Art.Obj(name, position);
		LensFlare flare = go.Add<LensFlare>();
		// The flare starts with brightness 0, so it shows nothing until its curve drives it.
		flare.brightness = 0;
		CurveLensBright lens = go.Add<CurveLensBright>();
		lens.flare = flare;
		lens.curve = curve;
		lens.secondsToComplete = seconds;
		lens.flareMultiplier = 1;
		return lens;
	}
}
