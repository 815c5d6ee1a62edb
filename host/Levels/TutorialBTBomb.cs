// Level TutorialBTBomb: ARI's bomb tutorial (a bomb with no fuse, decoded by the gaze), then the stage.
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// Builds the bomb tutorial on the same rig and ARI helpers. It registers a blinking light
	/// resource, builds the hacked-explosion prefab, places the bomb on the Bomb layer, and wires
	/// ARITutorialBombScript to them; this script's stage to load is also "BasicTraining".
	/// </summary>
	[Level("TutorialBTBomb")]
	static void TutorialBTBomb()
	{
		GameObject canvas = Art.UI("Canvas");
		PlayerControl player = TutorialPlayer(canvas.transform);
		Collider ari = TutorialAri(new Vector3(-3, 0, 6));

		GameObject light = Art.Obj("IntermitentLightAnimator");
		intermitentLight blink = light.Add<intermitentLight>();
		blink.mat = Art.Mat("BombLight");
		blink.intensity = 1f;
		blink.secondsToComplete = 0.5f;
		// The blinking light is registered with Art.Resource, the same call the hologram prefabs
		// use.
		Art.Resource(light);

		GameObject hacked = Art.Obj("BombHackedExplossion");
		waveEffectControl wave = hacked.Add<waveEffectControl>();
		wave.attackMacs = true;
		wave.explossionSphere = Art.Obj("ExplossionSphere", hacked.transform).transform;
		// The explosion sphere is a trigger, and its TriggerDetection sits on the same object.
		SphereCollider sphere = wave.explossionSphere.gameObject.Add<SphereCollider>();
		sphere.isTrigger = true;
		wave.triggerDetection = wave.explossionSphere.gameObject.Add<TriggerDetection>();
		wave.enemiesLayer = 1 << LayerMask.NameToLayer("Enemy");
		wave.playerLayer = 1 << LayerMask.NameToLayer("Player");
		wave.anim = hacked.Add<Animation>();
		wave.anim.AddClip("WaveExplossion");
		// The animation name matches the clip name added just above.
		wave.animName = "WaveExplossion";
		wave.speed = 1f;
		wave.secondsToMiniSphere = 0.5f;
		wave.secondsToWaitToExplode = 0.5f;
		wave.secondsToDestroy = 1f;
		wave.tweenColor = new TweenColor[0];
		Art.Prefab(hacked);

		// The Bomb layer matches the rig's decodeLayer, and decodeCollider is the bomb's own
		// sphere.
		GameObject bomb = Art.Sphere("Bomb", new Vector3(3, 0, 8), 1f, "Bomb");
		BombControl bombControl = bomb.Add<BombControl>();
		bombControl.decodeCollider = bomb.GetComponent<Collider>();
		bombControl.bombHackedExplossionGO = hacked;
		bombControl.bombExplossionSound = Art.Clip("BombSiren", 10f);
		bombControl.alarm30Seconds = new[] { Art.Clip("BombAlarm0"), Art.Clip("BombAlarm1"), Art.Clip("BombAlarm2") };
		bombControl.mainGO = bomb.transform;
		bombControl.tfToRotate = Art.Obj("BombBody", bomb.transform).transform;

		GameObject tutorialGO = Art.Obj("Tutorial");
		ARITutorialBombScript tutorial = tutorialGO.Add<ARITutorialBombScript>();
		// The bomb tutorial's picker uses the rig's gaze camera.
		tutorial.optionsPicker = TutorialPicker(tutorialGO, player.gazeCamera);
		tutorial.skipMessage = new[] { TutorialSkipText(canvas.transform) };
		tutorial.skipAudioCollider = ari;
		tutorial.tutorialLevel = "TutorialBTBomb";
		tutorial.stageToLoadOnFinished = "BasicTraining";
		tutorial.secondsToStart = 1f;
		tutorial.secondsToAction = 1f;
		tutorial.speechToDecode = Art.Clip("SpeechToDecode", 8f);
		tutorial.congratulationMessage = Art.Clip("CongratulationMessage", 6f);
		tutorial.bombControl = bombControl;
	}
}
