// Level ARBattle: the stage's orbs and diamond created from the toolbar above the printed marker the AR camera tracks.
using UnityEngine;

public static partial class Levels
{
	[Level("ARBattle")]
	static void ARBattle()
	{
		// The camera stands above and behind the marker at the origin, tilted 25 degrees down
		// toward it.
		Camera cam = Art.MainCamera(new Vector3(0f, 60f, -120f));
		cam.transform.eulerAngles = new Vector3(25f, 0f, 0f);
		// The order of these names matches the unlock prices below and the icons, so the first
		// enemy costs 0 credits.
		string[] enemies = { "OrbeType1", "OrbeType2", "Diamond" };

		GameObject marker = Art.Obj("ImageTarget");
		DefaultTrackableEventHandler tracker = marker.Add<DefaultTrackableEventHandler>();

		GameObject canvas = Art.UI("Canvas");
		GameObject toolbar = Art.UI("Toolbar", canvas.transform);

		WeaponsStaticDataLoader weapons = StagePrefabs.Loaders(cam.transform);
		StagePrefabs.ActionZone(250f);
		EnemiesCreatorSphere creator = StagePrefabs.Creator("Enemies", StagePrefabs.Enemies(weapons.enemyWeapon[0]), cam.transform, null);
		// Parenting with worldPositionStays false puts the creator at the marker's origin, so the
		// enemies follow the tracked marker.
		creator.transform.SetParent(marker.transform, false);

		GameObject controller = Art.Obj("ARBattleController");
		controller.Add<AudioSource>();
		ARBattleController ar = controller.Add<ARBattleController>();
		ar.enemiesCreatorSphere = creator;
		ar.ARMarker = marker.transform;
		ar.canvas = canvas;
		ar.AREventHandler = tracker;
		ar.prefabToLoadSTR = enemies;
		ar.baseSTRAvailable = "EntertainmentARBattleAvailable";
		ar.baseSTRUnlock = "EntertainmentARBattleUnlock";
		ar.creditsToUnlock = new[] { 0, 500, 1000 };
		ar.clickSound = Art.Clip("Click", 0.2f);
		ar.buySound = Art.Clip("Buy", 1f);
		ar.button_menu_character_pf = EntertainmentToolbarButton();
		ar.content_buttons_menu = toolbar.transform;
		ar.charactersIcon = EntertainmentIcons(enemies);
		// The buy panel's icon, two credit texts and button come back through out parameters
		// straight into the controller's fields.
		ar.panel_buy_character = EntertainmentBuyPanel(canvas.transform, out ar.buyItemIcon, out ar.txtCreditsAvailable, out ar.txtCreditsToSpend, out ar.buyButton);
		// The buy button is wired here because the panel is built in code.
		ar.buyButton.onClick.AddListener(ar.BuyItem);
	}
}
