// Level TrainingRoom, the holograph library: a projector that shows the holograms bought and sells the others for credits.
using UnityEngine;

static partial class TrainingRoomScene
{
	/// <summary>
	/// Builds the library room in dependency order: the hologram controller comes first because the
	/// projector's EnableHologram and both arrow buttons hold references to it. The options list,
	/// guide and ready step come next, and Join links the room to the rest of the scene last.
	/// </summary>
	static void Library(GameObject room, Rooms rooms, GatewaySelected there, DoorAnimation mainDoor)
	{
		Transform r = room.transform;
		HolographController holograph = Holograph(r);
		// Registers the three hologram prefabs and the locked one; their object names match the
		// controller's hologramNames and hologramProhibited strings.
		Holograms();

		// Unlike the HoloButton options, this one leaves noCountDown unset, so it carries a
		// secondary text. It becomes selectable again one second after use.
		Option projector = new Option
		{
			col = Art.Sphere("HoloSwitch", new Vector3(0f, -2f, 5f), 0.6f, "Options", r).GetComponent<Collider>(),
			main = "Hologram projector", secondary = "Turning on in: ", allowNew = true, secondsToAllowNew = 1f,
			ariSpot = Art.Obj("AriAtHoloSwitch", new Vector3(1.5f, -0.5f, 4.5f), r).transform
		};
		// EnableHologram sits on the projector's own sphere and gets that same collider to
		// disable. GetRoomReady lists the collider in collidersToEnable further down, which is how
		// the projector becomes usable again.
		EnableHologram enable = projector.col.gameObject.Add<EnableHologram>();
		enable.holographController = holograph;
		enable.colliderToDisable = projector.col;
		projector.onCompletion = enable;

		// A single spot beside the hologram is shared by the Next and Previous buttons, which sit
		// at x = 4 and x = -4 on either side of it.
		Transform beside = Art.Obj("AriAtHologram", new Vector3(0f, 2.5f, 6f), r).transform;
		Option next = HoloButton("HoloNext", new Vector3(4f, 0f, 6f), r, "Next", HolographButtons.Type_HoloButtonAction.next, holograph, beside);
		Option previous = HoloButton("HoloPrevious", new Vector3(-4f, 0f, 6f), r, "Previous", HolographButtons.Type_HoloButtonAction.previous, holograph, beside);
		Option back = Gate("LibraryBackGate", new Vector3(0f, 0f, -8f), r, "Main room");
		// The GatewaySelected serves two roles: it is the back option's completion action, and it
		// is the backGate argument handed to Join.
		GatewaySelected backGate = back.col.gameObject.Add<GatewaySelected>();
		back.onCompletion = backGate;

		RoomInteraction options = Options(Art.Obj("LibraryOptions", r), projector, next, previous, back);
		StepByStepAudioInteraction guide = Guide("LibraryGuide", r, "LibraryRoom", false, Art.Clip("ARILibrarySpeech", 10f), options);
		GetRoomReady ready = Ready("LibraryReady", r, guide, Light("LibraryLight", r, new Color(0.2f, 0.3f, 0.6f)), options);
		// Builds a new two-entry array that keeps only the first action Ready put there and
		// appends the hologram controller. If Ready left the array empty, indexing [0] throws
		// IndexOutOfRangeException.
		ready.actionsToResetBeforeMovement = new PC_ActionOption[] { ready.actionsToResetBeforeMovement[0], holograph };
		ready.collidersToEnable = new[] { projector.col };
		Join(rooms, room, guide, ready, there, mainDoor, backGate, Door("LibraryDoor", new Vector3(0f, 0f, -3f), r));
	}

	/// <summary>
	/// Puts the controller and its animator on one holder at z = 8, with the light object one unit
	/// below. The hologram data is filled in as parallel arrays.
	/// </summary>
	static HolographController Holograph(Transform room)
	{
		GameObject holder = Art.Obj("Hologram", new Vector3(0f, 0f, 8f), room);
		HolographController holograph = holder.Add<HolographController>();
		holograph.hologramAnimator = holder.Add<HologramAnimator>();
		holograph.hologramAnimator.holder = holder.transform;

		GameObject light = Art.Obj("HoloLight", new Vector3(0f, -1f, 8f), room);
		holograph.lightTransform = light.transform;
		holograph.lightEffect = light.Add<LightEffect>();
		holograph.lightEffect.lightMaterials = new[] { Art.Mat("HoloLightOutside"), Art.Mat("HoloLightInside"), Art.Mat("HoloBeamOutside"), Art.Mat("HoloBeamInside") };
		holograph.leftIcon = Art.Image("HoloIconLeft", room);
		holograph.rightIcon = Art.Image("HoloIconRight", room);

		// These three arrays line up by index with creditsToUnlock. For example, index 2 is prefab
		// "HoloDiamond", shown as "Diamond", and costs 4 credits.
		holograph.hologramNames = new[] { "HoloOrbType1", "HoloOrbType2", "HoloDiamond" };
		holograph.hologramDisplayNames = new[] { "Orb type 1", "Orb type 2", "Diamond" };
		holograph.hologramProhibited = "HoloLocked";
		holograph.holoUnlockedBaseSTR = "holoUnlockedBaseSTR";
		holograph.creditsToUnlock = new[] { 2, 3, 4 };
		holograph.soundOnUnlock = Art.Clip("HologramUnlocked", 1f);
		holograph.soundTurnON = Art.Clip("HologramOn", 1f);
		holograph.secondsBetweenChanges = 1f;
		return holograph;
	}

	/// <summary>The hologram prefabs HolographController loads from Resources: three enemies (the Type 2 orb's shot homes as a stage's does), and the locked one sold for credits.</summary>
	static void Holograms()
	{
		// One shot prefab is shared by both orb viewers, which each receive it as their weapon.
		GameObject shot = Art.Prefab(Art.Obj("HoloOrbShot"));
		shot.Add<EnemyMissileBehaviour>();
		Art.Obj("WeaponsStaticDataLoader").Add<WeaponsStaticDataLoader>().enemyWeaponSound = new[] { Art.Clip("HoloOrbShot") };

		GameObject orb1 = Art.Obj("HoloOrbType1");
		OrbeType1SubControlViewer viewer1 = orb1.Add<OrbeType1SubControlViewer>();
		viewer1.rend = Renderer(orb1, "HoloOrb1");
		viewer1.colTween = orb1.Add<ColorTweener1Mat>();
		viewer1.weapon = shot;
		viewer1.ring1 = Art.Obj("Ring1", orb1.transform).transform;
		viewer1.ring2 = Art.Obj("Ring2", orb1.transform).transform;
		viewer1.shootingPoint = Art.Obj("ShootingPoint", orb1.transform).transform;
		Art.Resource(orb1);

		GameObject orb2 = Art.Obj("HoloOrbType2");
		OrbeType2SubControlViewer viewer2 = orb2.Add<OrbeType2SubControlViewer>();
		viewer2.rend = Renderer(orb2, "HoloOrb2");
		// Only the Type 2 orb gets a RotateOrbe; otherwise the two orbs are wired identically.
		viewer2.rotateOrbe = orb2.Add<RotateOrbe>();
		viewer2.colTween = orb2.Add<ColorTweener1Mat>();
		viewer2.weapon = shot;
		viewer2.ring1 = Art.Obj("Ring1", orb2.transform).transform;
		viewer2.ring2 = Art.Obj("Ring2", orb2.transform).transform;
		viewer2.shootingPoint = Art.Obj("ShootingPoint", orb2.transform).transform;
		Art.Resource(orb2);

		GameObject diamond = Art.Obj("HoloDiamond");
		// The diamond's renderer is not kept, because the diamond only needs a ColorTweener and no
		// viewer component.
		Renderer(diamond, "HoloDiamond");
		diamond.Add<ColorTweener>();
		Art.Resource(diamond);

		// The locked hologram is a selectable sphere on the Options layer, created at the origin
		// with no parent.
		GameObject locked = Art.Sphere("HoloLocked", Vector3.zero, 1f, "Options");
		MenuOptionData option = locked.Add<MenuOptionData>();
		option.unlockWithCredits = true;
		option.secondaryText = "";
		option.allowNewSelection = true;
		// This option waits 1.5 seconds before a new selection, compared with one second for the
		// room's other options.
		option.secondsToAllowNewSelection = 1.5f;
		option.actionOnCompletion = locked.Add<HologramActionOnCompletion>();
		Art.Resource(locked);
	}

	static Renderer Renderer(GameObject go, string material)
	{
		MeshRenderer rend = go.Add<MeshRenderer>();
		// Assigning sharedMaterial makes the renderer use the material itself rather than a
		// per-renderer copy.
		rend.sharedMaterial = Art.Mat(material);
		return rend;
	}

	static Option HoloButton(string name, Vector3 position, Transform room, string text, HolographButtons.Type_HoloButtonAction type, HolographController holograph, Transform ariSpot)
	{
		GameObject go = Art.Sphere(name, position, 0.6f, "Options", room);
		HolographButtons button = go.Add<HolographButtons>();
		button.typeButton = type;
		button.holoController = holograph;
		// noCountDown is set, so the hologram changes without a countdown; allowNew and
		// secondsToAllowNew let the button be picked again a second later.
		return new Option { col = go.GetComponent<Collider>(), main = text, noCountDown = true, allowNew = true, secondsToAllowNew = 1f, ariSpot = ariSpot, onCompletion = button };
	}
}
