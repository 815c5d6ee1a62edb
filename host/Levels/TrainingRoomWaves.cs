// Level TrainingRoom, the wave room: 14 wave panels read from the stage data, the unlocked ones picked by gaze, and the floor that takes the player down to the stage.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static partial class TrainingRoomScene
{
	/// <summary>
	/// Builds the wave room: an elevator floor, the wave selector with its rings, and the 14
	/// panels. After those come the back gate, the options, the guide, and a ready step that also
	/// receives the selector.
	/// </summary>
	static void WaveRoom(GameObject room, Rooms rooms, GatewaySelected there, DoorAnimation mainDoor)
	{
		Transform r = room.transform;
		GameObject floor = Art.Obj("WaveFloor", new Vector3(0f, -1f, 0f), r);
		ToBasicTrainingRoom elevator = floor.Add<ToBasicTrainingRoom>();
		// The moving floor and its start marker both sit at y = -1 and the end marker at y = -40,
		// so the descent covers 39 units.
		elevator.floor = floor.transform;
		elevator.initialFloorPosition = Art.Obj("WaveFloorTop", new Vector3(0f, -1f, 0f), r).transform;
		elevator.finalFloorPosition = Art.Obj("WaveFloorBottom", new Vector3(0f, -40f, 0f), r).transform;
		// player, ari and fade are static members of this class, not parameters. They must already
		// hold their objects when WaveRoom runs, or the elevator receives their current (possibly
		// null) values.
		elevator.player = player;
		elevator.ARI = ari.transform;
		elevator.toColor = fade;
		elevator.movingDownSound = Art.Clip("FloorMovingDown", 5f);
		// This stage name is the same one both tutorial levels load once they finish.
		elevator.battleLevel = "BasicTraining";

		WaveSelectorController selector = Art.Obj("WaveSelector", r).Add<WaveSelectorController>();
		selector.canBeSelected = Color.white;
		selector.cantBeSelected = new Color(0.4f, 0.4f, 0.4f);
		// There are 13 slots, not 14, because wave 1 has no lock; Panels stores panel i in slot i
		// - 1.
		selector.forbiddenSign = new GameObject[13];
		selector.wavesColliders = new Collider[13];
		selector.ringsMovementAudio = Art.Clip("RingsMoving", 2f);
		// Ring i rises from y = -3 to y = 2 + i at depth z = 4 + i. For example, ring 2 moves from
		// (0, -3, 6) to (0, 4, 6).
		selector.ringsMovement = Enumerable.Range(1, 3).Select(i =>
			Tweener("WaveRing" + i, new Vector3(0f, -3f, 4f + i), new Vector3(0f, 2f + i, 4f + i), r)).ToArray();
		// These delays line up by index with the three rings, staggering their starts by 0.3
		// seconds.
		selector.secondsToWaitBeforeMovement = new[] { 0f, 0.3f, 0.6f };

		Panels(r, elevator, selector);

		Option back = Gate("WaveBackGate", new Vector3(0f, 0f, -8f), r, "Main room");
		GatewaySelected backGate = back.col.gameObject.Add<GatewaySelected>();
		// The back gate is given the selector through activateOnOptionSelected, and the selector
		// is also handed to Ready.
		backGate.activateOnOptionSelected = selector;
		back.onCompletion = backGate;

		RoomInteraction options = Options(Art.Obj("WaveRoomOptions", r), back);
		StepByStepAudioInteraction guide = Guide("WavesGuide", r, "WaveRoom", false, Art.Clip("ARIWavesSpeech", 10f), options);
		GetRoomReady ready = Ready("WaveRoomReady", r, guide, Light("WaveRoomLight", r, new Color(0.6f, 0.3f, 0.2f)), selector, options);
		Join(rooms, room, guide, ready, there, mainDoor, backGate, Door("WavesDoor", new Vector3(0f, 0f, -3f), r));
	}

	/// <summary>The 14 wave panels on an arc: wave 1 always open, waves 2 to 14 the selector's locked ones.</summary>
	static void Panels(Transform room, ToBasicTrainingRoom elevator, WaveSelectorController selector)
	{
		GameObject panels = Art.Obj("WavePanels", room);
		WaveDataLoader data = panels.Add<WaveDataLoader>();
		data.basicTrainingData = panels.Add<BasicTrainingConfiguration>();
		// One sprite per enum name, in declaration order, named "Icon" plus the name. Array
		// position therefore follows the enum's declaration order.
		data.weaponIcons = Enum.GetNames(typeof(Type_PlayerWeapon)).Select(n => Art.Sprite("Icon" + n)).ToArray();
		data.missionIcons = Enum.GetNames(typeof(Type_Mission)).Select(n => Art.Sprite("Icon" + n)).ToArray();
		// Panel i shows wave index i, from 0 to 13.
		data.waveIndex = Enumerable.Range(0, 14).ToArray();
		// setWaveIndexText holds 14 false flags and waveIndexText is empty, consistent with no
		// panel getting an index text.
		data.setWaveIndexText = new bool[14];
		data.waveIndexText = new Text[0];
		data.secondsToComplete = new Text[14];
		data.ShieldAmmount = new Text[14];
		data.ReloadSeconds = new Text[14];
		data.CreditsToWin = new Text[14];
		data.enemiesPerTypeAmount1 = new Text[14];
		data.enemiesPerTypeAmount2 = new Text[14];
		data.enemiesPerTypeAmount3 = new Text[14];
		data.topScore = new Text[14];
		data.weaponIcon1 = new Image[14];
		data.missionIcon = new Image[14];

		for (int i = 0; i < 14; i++)
		{
			string name = "Wave" + (i + 1);
			// The angle starts at -60 degrees and steps 10 degrees per panel, reaching +70 degrees
			// for wave 14.
			double angle = (-60 + 10 * i) * Math.PI / 180;
			// Uses radius 8, with sine giving x and cosine giving z. Wave 7 (angle 0) lands at (0,
			// 0, 8), and wave 1 (angle -60) at about (-6.93, 0, 4).
			Vector3 place = new Vector3(8f * (float)Math.Sin(angle), 0f, 8f * (float)Math.Cos(angle));
			GameObject panel = Art.Sphere(name, place, 0.5f, "Options", panels.transform);
			Transform p = panel.transform;

			MenuOptionData option = panel.Add<MenuOptionData>();
			option.mainText = "Wave " + (i + 1);
			option.secondaryText = "Starting in: ";
			// ARI's spot is placed at three quarters of the panel's distance and 1.5 units up; for
			// wave 7 that is (0, 1.5, 6).
			option.tfAriPositionPerCollider = Art.Obj("AriAt" + name, place * 0.75f + new Vector3(0f, 1.5f, 0f), panels.transform).transform;
			WaveSelected selected = panel.Add<WaveSelected>();
			selected.waveIndex = i;
			selected.toBasicTrainingRoom = elevator;
			// Index 0 (wave 1) gets "TutorialBTBasic" and index 12 (wave 13) gets
			// "TutorialBTBomb"; these match the [Level] names of the tutorial scenes. Every other
			// wave gets an empty string.
			selected.tutorialLevel = i == 0 ? "TutorialBTBasic" : i == 12 ? "TutorialBTBomb" : string.Empty;
			option.actionOnCompletion = selected;

			// Each text and image is a child of its own panel, stored at the panel's index in the
			// matching data array.
			data.secondsToComplete[i] = Art.Text(name + "Time", p);
			data.ShieldAmmount[i] = Art.Text(name + "Shield", p);
			data.ReloadSeconds[i] = Art.Text(name + "Reload", p);
			data.CreditsToWin[i] = Art.Text(name + "Credits", p);
			data.enemiesPerTypeAmount1[i] = Art.Text(name + "Enemies1", p);
			data.enemiesPerTypeAmount2[i] = Art.Text(name + "Enemies2", p);
			data.enemiesPerTypeAmount3[i] = Art.Text(name + "Enemies3", p);
			data.topScore[i] = Art.Text(name + "TopScore", p);
			data.weaponIcon1[i] = Art.Image(name + "Weapon", p);
			data.missionIcon[i] = Art.Image(name + "Mission", p);

			if (i > 0)
			{
				// Panel i goes into selector slot i - 1, so slot 0 holds wave 2 and slot 12 holds
				// wave 14.
				selector.forbiddenSign[i - 1] = Art.Obj(name + "Locked", p);
				selector.wavesColliders[i - 1] = panel.GetComponent<Collider>();
			}
		}
	}
}
