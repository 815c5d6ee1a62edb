// Level TrainingRoom: ARI guides the player through the main room, from which gateways lead to the holograph library and the wave room.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	/// <summary>
	/// The level entry only hands off to TrainingRoomScene.Build.
	/// </summary>
	[Level("TrainingRoom")]
	static void TrainingRoom() { TrainingRoomScene.Build(); }
}

/// <summary>The TrainingRoom level in parts: the main room, ARI and the HUD here, the library and the wave room beside.</summary>
static partial class TrainingRoomScene
{
	/// <summary>One option of a room's RoomInteraction (one entry of each of its arrays).</summary>
	class Option
	{
		/// <summary>
		/// Each field becomes one entry in the parallel arrays that Options builds, at this
		/// option's index. The secondary and lockedMessage texts default to empty strings, and
		/// every other field keeps its type's default unless a caller sets it.
		/// </summary>
		public Collider col;
		public string main, secondary = "", lockedMessage = "";
		public bool locked, unlockWithCredits, noCountDown, allowNew;
		public int price;
		public string key;
		public float secondsToAllowNew;
		public Transform ariSpot;
		public PC_Action onCompletion, onUnselect, onUnlock;
	}

	/// <summary>
	/// These statics are filled in by Hud, Player and Ari and read later by Options, Guide, Moves
	/// and Join, so Build has to create them before any room is made.
	/// </summary>
	static GameMessagesController messages;
	static ARIMovementController ari;
	static Collider ariCollider;
	static Transform player;
	static PlayerMovementController playerMover;
	static OptionsPickerController picker;
	static ColorTween fade;
	static Text skipMessage;

	public static void Build()
	{
		// The door movement curve is linear, running from 0 at time 0 to 1 at time 1.
		Art.Obj("DoorStaticDataLoader").Add<DoorStaticDataLoader>().doorMovementCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
		// The order matters. Sounds looks up the SpeakerIcon that Hud creates, and Ari aims its
		// LookTo at Camera.main after Player has made the camera.
		Hud();
		Sounds();
		Player();
		Ari();

		GameObject mainRoom = Art.Obj("MainRoom");
		// The library sits at (-30, 0, 30) and the wave room at (30, 0, 30), so both side rooms
		// are 30 units ahead of the main room and on opposite sides of it.
		GameObject library = Art.Obj("LibraryRoom", new Vector3(-30f, 0f, 30f));
		GameObject waveRoom = Art.Obj("WaveRoom", new Vector3(30f, 0f, 30f));
		Transform m = mainRoom.transform;

		DoorAnimation doorToLibrary = Door("DoorToLibrary", new Vector3(-7f, 0f, 7f), m);
		DoorAnimation doorToWaves = Door("DoorToWaves", new Vector3(7f, 0f, 7f), m);
		DoorAnimation doorToEntertainment = Door("DoorToEntertainment", new Vector3(3f, 0f, -10f), m);

		Option toLibrary = Gate("LibraryGate", new Vector3(-6f, 0f, 6f), m, "Holograph library");
		Option toWaves = Gate("WavesGate", new Vector3(6f, 0f, 6f), m, "Wave selection");
		Option hangar = Gate("MechHangar", new Vector3(-3f, 0f, 8.5f), m, "Mech hangar");
		// The hangar is a locked option that shows only its locked message and has no completion
		// action, so its slot in actionOnCompletion stays null.
		hangar.locked = true;
		hangar.lockedMessage = "Locked: finish the basic training first";
		Option entertainment = Gate("EntertainmentGate", new Vector3(3f, 0f, -8.5f), m, "Entertainment");
		// The entertainment option is bought for 5 credits and recorded under its key string. When
		// it unlocks, the lock is moved from height 1 to height 4.
		entertainment.unlockWithCredits = true;
		entertainment.price = 5;
		entertainment.key = "EntertainmentRoomUnlocked";
		entertainment.onUnlock = Tweener("EntertainmentLock", new Vector3(3f, 1f, -8.5f), new Vector3(3f, 4f, -8.5f), m);
		Option exit = Gate("ExitGate", new Vector3(-9f, 0f, 0f), m, "Exit");
		exit.secondary = "Leaving in: ";
		// When the library gate is unselected, its sign moves down from 2.5 to 1.2.
		toLibrary.onUnselect = Tweener("LibraryGateSign", new Vector3(-6f, 2.5f, 6f), new Vector3(-6f, 1.2f, 6f), m);
		// Each gate's completion action is a GatewaySelected component on its own collider. These
		// components are configured further down, where they are cast back from onCompletion.
		toLibrary.onCompletion = toLibrary.col.gameObject.Add<GatewaySelected>();
		toWaves.onCompletion = toWaves.col.gameObject.Add<GatewaySelected>();
		entertainment.onCompletion = entertainment.col.gameObject.Add<GatewaySelected>();
		exit.onCompletion = exit.col.gameObject.Add<GatewaySelected>();

		// The order of the options fixes their indices: library 0, waves 1, hangar 2,
		// entertainment 3 and exit 4.
		RoomInteraction mainOptions = Options(Art.Obj("MainRoomOptions", m), toLibrary, toWaves, hangar, entertainment, exit);
		StepByStepAudioInteraction mainGuide = Guide("MainRoomGuide", m, "MainRoom", true, Art.Clip("ARIFirstSpeech", 8f), mainOptions);
		mainGuide.welcomeMessages = new[] { Art.Clip("ARIWelcomeBack1", 2f), Art.Clip("ARIWelcomeBack2", 2f) };
		// The colliders, audioToPlay, canRepeat and played arrays are filled in pairs, one entry
		// per gate, for the first two options only. canRepeat and played start as two false flags
		// each.
		mainGuide.colliders = new[] { toLibrary.col, toWaves.col };
		mainGuide.audioToPlay = new[] { Art.Clip("ARILibraryIntro", 4f), Art.Clip("ARIWavesIntro", 4f) };
		mainGuide.canRepeat = new bool[2];
		mainGuide.played = new bool[2];
		// The light is reset before the movement and the room's options after it. The ambient
		// colour set on the next line matches the light's final colour.
		GetRoomReady mainReady = Ready("MainRoomReady", m, mainGuide, Light("MainRoomLight", m, new Color(0.5f, 0.5f, 0.6f)), mainOptions);
		Art.Obj("MainRoomAmbient", m).Add<SetAmbientLight>().color = new Color(0.5f, 0.5f, 0.6f);

		GatewaySelected gateway = (GatewaySelected)entertainment.onCompletion;
		// The entertainment gateway changes both the room and the level, to Entertainment. It is
		// given no ARI controller, so Moves passes null.
		gateway.gatewayAction = Type_GatewayAction.changeRoomAndScreen;
		gateway.newLevel = "Entertainment";
		gateway.doorsAnimation = doorToEntertainment;
		gateway.playerDestiny = Art.Obj("PlayerAtEntertainmentDoor", new Vector3(2.5f, 0f, -7f), m).transform;
		Moves(gateway, null);

		gateway = (GatewaySelected)exit.onCompletion;
		// The exit gateway quits the application after moving the player to (-6, 0, 0), which is
		// three units in from the exit gate at -9.
		gateway.gatewayAction = Type_GatewayAction.applicationQuit;
		gateway.playerDestiny = Art.Obj("PlayerAtExit", new Vector3(-6f, 0f, 0f), m).transform;
		Moves(gateway, null);

		Rooms rooms = new Rooms { main = mainRoom, mainGuide = mainGuide, mainReady = mainReady };
		// ariHome is placed at (2, 1, 4), the same point where Ari creates the robot, so a return
		// trip takes ARI back to where it started.
		rooms.ariHome = Art.Obj("AriHome", new Vector3(2f, 1f, 4f), m).transform;
		rooms.playerHome = Art.Obj("PlayerHome", m).transform;
		Library(library, rooms, (GatewaySelected)toLibrary.onCompletion, doorToLibrary);
		WaveRoom(waveRoom, rooms, (GatewaySelected)toWaves.onCompletion, doorToWaves);
		// The side rooms are switched off only after they are fully built. From then on, only
		// their gateways' show and hide lists bring them in and out of view.
		library.SetActive(false);
		waveRoom.SetActive(false);
	}

	/// <summary>What a side room needs of the main room to build its gateways both ways.</summary>
	class Rooms
	{
		public GameObject main;
		public StepByStepAudioInteraction mainGuide;
		public GetRoomReady mainReady;
		public Transform ariHome, playerHome;
	}

	/// <summary>Sets the two gateways between the main room and a side room.</summary>
	static void Join(Rooms rooms, GameObject side, StepByStepAudioInteraction sideGuide, GetRoomReady sideReady,
		GatewaySelected there, DoorAnimation mainDoor, GatewaySelected back, DoorAnimation sideDoor)
	{
		// The there gateway leads from the main room into the side room and back leads the other
		// way. The door pairs are swapped between them, and each gateway names the guide of the
		// room being left and the room to make ready on arrival.
		Transform s = side.transform;
		there.gatewayAction = Type_GatewayAction.changeRoom;
		there.sbsAudioInteraction = rooms.mainGuide;
		there.reactivateActionsInRoom = sideReady;
		there.doorsAnimation = mainDoor;
		there.nextRoomDoorsAnimation = sideDoor;
		// In the side room, ARI's destination is local (2, 1, 4) and the player's is the room's
		// origin, which mirrors the main room's home spots.
		there.roboDestiny = Art.Obj("AriIn" + side.name, new Vector3(2f, 1f, 4f), s).transform;
		there.playerDestiny = Art.Obj("PlayerIn" + side.name, s).transform;
		there.roomGOSToShow = new[] { side };
		there.roomGOSToHide = new[] { rooms.main };
		// Join fills roomGOSToShow and roomGOSToHide before calling Moves, so Moves keeps these
		// lists instead of replacing them.
		Moves(there, ari);

		back.gatewayAction = Type_GatewayAction.changeRoom;
		back.sbsAudioInteraction = sideGuide;
		back.reactivateActionsInRoom = rooms.mainReady;
		back.doorsAnimation = sideDoor;
		back.nextRoomDoorsAnimation = mainDoor;
		back.roboDestiny = rooms.ariHome;
		back.playerDestiny = rooms.playerHome;
		back.roomGOSToShow = new[] { rooms.main };
		back.roomGOSToHide = new[] { side };
		Moves(back, ari);
	}

	/// <summary>
	/// Moves sets the fade, the player mover and a 2 second wait before the next door opens. It
	/// swaps a null show or hide list for an empty array, which covers the entertainment and exit
	/// gateways, because they never set those lists.
	/// </summary>
	static void Moves(GatewaySelected gateway, ARIMovementController withAri)
	{
		gateway.colorTween = fade;
		gateway.playerMovementController = playerMover;
		gateway.ariController = withAri;
		gateway.secondsToOpenNextDoor = 2f;
		gateway.roomGOSToShow = gateway.roomGOSToShow ?? new GameObject[0];
		gateway.roomGOSToHide = gateway.roomGOSToHide ?? new GameObject[0];
	}

	static void Hud()
	{
		Transform hud = Art.UI("HUD").transform;
		messages = hud.gameObject.Add<GameMessagesController>();
		messages.big1Text = new[] { Art.Text("Big1", hud) };
		messages.big2Text = new[] { Art.Text("Big2", hud) };
		messages.creditsText = new[] { Art.Text("Credits", hud) };
		skipMessage = Art.Text("SkipMessage", hud);
		skipMessage.gameObject.SetActive(false);

		// The fade image starts white with zero alpha and is switched off.
		Image white = Art.Image("Fade", hud);
		white.color = new Color(1f, 1f, 1f, 0f);
		fade = white.gameObject.Add<ColorTween>();
		fade.graphic = white;
		white.gameObject.SetActive(false);

		GameObject speaker = Art.UI("SpeakerIcon", hud);
		SpeakerIconAnimation icon = speaker.Add<SpeakerIconAnimation>();
		// The speaker icon gets four left frames, all hidden to start, and no right frames. It
		// changes frames every 0.25 seconds.
		icon.speakerSpritesL = Enumerable.Range(0, 4).Select(i => Art.Image("SpeakerL" + i, speaker.transform).gameObject).ToArray();
		icon.speakerSpritesR = new GameObject[0];
		foreach (GameObject s in icon.speakerSpritesL) s.SetActive(false);
		icon.secondsToChange = 0.25f;
	}

	static void Sounds()
	{
		GameObject center = Art.Obj("SoundCenter");
		SoundCenterStaticLoader loader = center.Add<SoundCenterStaticLoader>();
		// The first effects set has two sources and each other set has one. All the sources hang
		// under the SoundCenter object.
		loader.aSourceFxsSet1 = new[] { Source("Fx1", center), Source("Fx1b", center) };
		loader.aSourceFxsSet2 = new[] { Source("Fx2", center) };
		loader.aSourceFxsSet3 = new[] { Source("Alerts", center) };
		loader.aSourceFxsSet4 = new[] { Source("Fx4", center) };
		loader.aSourceBGMusic = Source("Music", center);
		loader.aSourceBGMusic.clip = Art.Clip("TrainingRoomMusic", 60f);
		// This finds the icon by the name Hud gave it, so Sounds has to run after Hud.
		loader.speakerAnimation = EngineHost.Find("SpeakerIcon").GetComponent<SpeakerIconAnimation>();

		// There are three alert clips, one for each enemy type in the same order as the stage
		// enemies: two orbs, then the diamond.
		Art.Obj("EnemiesStaticDataLoader").Add<EnemiesStaticDataLoader>().alertSounds =
			new[] { Art.Clip("OrbAlert1", 1f), Art.Clip("OrbAlert2", 1f), Art.Clip("DiamondAlert", 1f) };
	}

	static AudioSource Source(string name, GameObject parent) { return Art.Obj(name, parent.transform).Add<AudioSource>(); }

	static void Player()
	{
		GameObject rig = Art.Obj("Player");
		player = rig.transform;
		playerMover = rig.Add<PlayerMovementController>();
		playerMover.translateOrbeCurved = rig.Add<TranslateOrbeCurved>();
		// The camera is a child of the rig at its origin. The picker reacts only to the Options
		// layer, the layer that the gates and ARI are put on.
		Camera cam = Art.MainCamera(Vector3.zero, player);
		picker = cam.gameObject.Add<OptionsPickerController>();
		picker.activationCamera = cam;
		picker.layer = 1 << LayerMask.NameToLayer("Options");

		OrbeStaticDataLoader orbs = Art.Obj("OrbeStaticDataLoader").Add<OrbeStaticDataLoader>();
		orbs.player = player;
		orbs.rotatorGuide = Art.Obj("RotatorGuide").transform;
		// The orb state materials, in order, are idle, cooling up, shooting and cool down.
		orbs.levels = new[] { Level("OrbIdle", 0f, 0.6f, 1f), Level("OrbCoolingUp", 1f, 0.6f, 0f), Level("OrbShooting", 1f, 0f, 0f), Level("OrbCoolDown", 0.3f, 0.3f, 0.3f) };
		// The chained assignment puts one array object into all three score fields, so changing an
		// entry through any one of them changes it for all three.
		orbs.scorePerEnemyIdle = orbs.scorePerEnemyCoolingUp = orbs.scorePerEnemyCoolDown = new[] { 100, 150, 200 };
	}

	static Material Level(string name, float r, float g, float b)
	{
		Material mat = Art.Mat(name);
		mat.color = new Color(r, g, b);
		return mat;
	}

	static void Ari()
	{
		// ARI is a 0.5 sphere on the Options layer. Its collider is reused by Guide as the
		// collider for skipping speeches.
		GameObject robot = Art.Sphere("ARI", new Vector3(2f, 1f, 4f), 0.5f, "Options");
		ariCollider = robot.GetComponent<Collider>();
		ari = robot.Add<ARIMovementController>();
		ari.scaleCorrector = robot.transform;
		ari.move = robot.Add<TranslateOrbeCurved>();
		ari.rotate = robot.Add<RotateOrbe>();
		ari.lookToTarget = robot.Add<LookTo>();
		ari.lookToTarget.goToLookAt = Camera.main.transform;
		ari.col = ariCollider;

		ARISoundCenter voice = robot.Add<ARISoundCenter>();
		voice.aSource = Source("ARIVoice", robot);

		ARIEmotionControl emotion = robot.Add<ARIEmotionControl>();
		emotion.ARIFace = Art.Text("ARIFace", robot.transform);
		// Each face is named after a Type_ARIFaceEmotion name. rotationZ and lineSpacing are sized
		// to the same count, with every spacing set to 1 and every rotation flag false.
		emotion.faceText = System.Enum.GetNames(typeof(Type_ARIFaceEmotion));
		emotion.rotationZ = new bool[emotion.faceText.Length];
		emotion.lineSpacing = emotion.faceText.Select(f => 1f).ToArray();
		RandomFace face = robot.Add<RandomFace>();
		face.ARIemotion = emotion;
		face.audioFaceChange = Art.Clip("FaceChange", 0.2f);
	}

	/// <summary>A gaze target with its ARI spot beside it, as an option with a countdown.</summary>
	static Option Gate(string name, Vector3 position, Transform room, string text)
	{
		// The ARI spot sits at 0.75 of the gate's position and is raised by 1.5. For example, the
		// library gate at (-6, 0, 6) gives a spot at (-4.5, 1.5, 4.5).
		GameObject go = Art.Sphere(name, position, 0.8f, "Options", room);
		Vector3 aside = position * 0.75f + new Vector3(0f, 1.5f, 0f);
		return new Option { col = go.GetComponent<Collider>(), main = text, secondary = "Entering in: ", ariSpot = Art.Obj("AriAt" + name, aside, room).transform };
	}

	/// <summary>A thing that a PC_Action moves along a curve from where it is to the place given.</summary>
	static TweenerPositionBezier Tweener(string name, Vector3 from, Vector3 to, Transform room)
	{
		// The moved object starts at from. The curve's anchor is the midpoint raised by one unit,
		// so the entertainment lock going from (3, 1, -8.5) to (3, 4, -8.5) gets its anchor at (3,
		// 3.5, -8.5).
		GameObject go = Art.Obj(name, from, room);
		TweenerPositionBezier tween = go.Add<TweenerPositionBezier>();
		tween.tfToMove = go.transform;
		tween.origin = Art.Obj(name + "From", from, room).transform;
		tween.destiny = Art.Obj(name + "To", to, room).transform;
		tween.anchor = Art.Obj(name + "Anchor", Vector3.Lerp(from, to, 0.5f) + Vector3.up, room).transform;
		return tween;
	}

	static DoorAnimation Door(string name, Vector3 position, Transform room)
	{
		GameObject door = Art.Obj(name, position, room);
		DoorAnimation doors = door.Add<DoorAnimation>();
		// Both door leaves start at the door's own origin, and both share the same slide clip.
		doors.leftDoor = Art.Obj(name + "Left", door.transform).transform;
		doors.rightDoor = Art.Obj(name + "Right", door.transform).transform;
		doors.doorAudio = Art.Clip("DoorSlide", 1f);
		return doors;
	}

	static TweenerSceneGlobalLight Light(string name, Transform room, Color color)
	{
		TweenerSceneGlobalLight light = Art.Obj(name, room).Add<TweenerSceneGlobalLight>();
		light.finalLight = color;
		light.secondsToComplete = 2f;
		// The light starts switched off. It fades to its final colour over 2 seconds once it is
		// enabled.
		light.enabled = false;
		return light;
	}

	static RoomInteraction Options(GameObject go, params Option[] options)
	{
		RoomInteraction room = go.Add<RoomInteraction>();
		// Every per-option array has length n in the same order, with one entry per option. Only
		// countdownToComplete is left as an empty array, and the select sounds and select actions
		// are left as null entries.
		int n = options.Length;
		room.messageController = messages;
		room.ariController = ari;
		room.colliders = options.Select(o => o.col).ToArray();
		room.notUseCountDown = options.Select(o => o.noCountDown).ToArray();
		room.locked = options.Select(o => o.locked).ToArray();
		room.unlockWithCredits = options.Select(o => o.unlockWithCredits).ToArray();
		room.unlockCreditsRequired = options.Select(o => o.price).ToArray();
		room.unlockingSTR = options.Select(o => o.key).ToArray();
		room.ariPositionPerCollider = options.Select(o => o.ariSpot).ToArray();
		room.allowNewSelection = options.Select(o => o.allowNew).ToArray();
		room.secondsToAllowNewSelection = options.Select(o => o.secondsToAllowNew).ToArray();
		room.soundOnOver = new AudioClip[n];
		room.soundOnSelect = new AudioClip[n];
		room.voiceOnSelect = new AudioClip[n];
		room.soundOnUnselect = new AudioClip[n];
		room.soundOnUnlock = Art.Clip("ContentUnlocked", 1f);
		room.countdownToComplete = new Type_WaitToComplete[0];
		room.countDownBeep = Art.Clip("CountdownBeep", 0.2f);
		room.countDownCompletedBeep = Art.Clip("CountdownDone", 0.3f);
		room.actionOnSelect = new PC_Action[n];
		room.actionOnUnselect = options.Select(o => o.onUnselect).ToArray();
		room.actionOnCompletion = options.Select(o => o.onCompletion).ToArray();
		room.actionOnUnlock = options.Select(o => o.onUnlock).ToArray();
		room.mainText = options.Select(o => o.main).ToArray();
		room.secondaryText = options.Select(o => o.secondary).ToArray();
		room.lockedMessage = options.Select(o => o.lockedMessage).ToArray();
		return room;
	}

	/// <summary>A room's guide: its first speech (skippable outside the main room), its speeches saved under the room id.</summary>
	static StepByStepAudioInteraction Guide(string name, Transform room, string roomId, bool isMain, AudioClip firstSpeech, RoomInteraction options)
	{
		// The warning, welcome, collider, audio and flag arrays start empty, and a caller such as
		// the main room replaces them.
		StepByStepAudioInteraction guide = Art.Obj(name, room).Add<StepByStepAudioInteraction>();
		guide.isMainRoom = isMain;
		guide.UDIDRoom = roomId;
		guide.optionsPicker = picker;
		guide.roomActions = options;
		guide.fadeScreenColor = fade;
		guide.hasInitialSpeech = true;
		guide.skipAudioCollider = ariCollider;
		guide.skipMessage = new[] { skipMessage };
		guide.secondsToWaitBeforeActivation = 1f;
		guide.audioToStart = firstSpeech;
		guide.secondsToWaitAfterActivation = 0.5f;
		guide.warningMessages = new AudioClip[0];
		guide.welcomeMessages = new AudioClip[0];
		guide.colliders = new Collider[0];
		guide.audioToPlay = new AudioClip[0];
		guide.canRepeat = new bool[0];
		guide.played = new bool[0];
		return guide;
	}

	static GetRoomReady Ready(string name, Transform room, StepByStepAudioInteraction guide, PC_ActionOption before, params PC_ActionOption[] after)
	{
		GetRoomReady ready = Art.Obj(name, room).Add<GetRoomReady>();
		ready.audioInteraction = guide;
		// The single before action is wrapped in a one-element array, while the after actions are
		// passed through just as they were given.
		ready.actionsToResetBeforeMovement = new[] { before };
		ready.actionsToResetAfterMovement = after;
		ready.collidersToEnable = new Collider[0];
		return ready;
	}
}
