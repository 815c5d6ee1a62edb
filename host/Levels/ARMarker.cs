// Level ARMarker: characters from the toolbar placed on the printed marker the AR camera tracks, and a scene that leaves the marker when it is lost.
using UnityEngine;

public static partial class Levels
{
	[Level("ARMarker")]
	static void ARMarker()
	{
		Art.MainCamera(new Vector3(0f, 3f, -3f)).transform.eulerAngles = new Vector3(45f, 0f, 0f);
		string[] characters = EntertainmentCharacters("Robot", "Dinosaur", "Astronaut");

		GameObject marker = Art.Obj("ImageTarget");
		DefaultTrackableEventHandler tracker = marker.Add<DefaultTrackableEventHandler>();

		GameObject canvas = Art.UI("Canvas");
		Animation promo = Art.UI("PromoIcon", canvas.transform).Add<Animation>();
		promo.AddClip("PromoIconBlink");
		GameObject toolbar = Art.UI("Toolbar", canvas.transform);

		GameObject controller = Art.Obj("ARMarkerController");
		controller.Add<AudioSource>();
		ARMarkerController ar = controller.Add<ARMarkerController>();
		ar.anim = promo;
		ar.ARMarker = marker.transform;
		ar.canvas = canvas;
		ar.AREventHandler = tracker;
		ar.prefabToLoadSTR = characters;
		ar.creditsToUnlock = new[] { 0, 400, 800 };
		ar.buySound = Art.Clip("Buy", 1f);
		ar.button_menu_character_pf = EntertainmentToolbarButton();
		ar.content_buttons_menu = toolbar.transform;
		ar.charactersIcon = EntertainmentIcons(characters);
		ar.panel_buy_character = EntertainmentBuyPanel(canvas.transform, out ar.buyItemIcon, out ar.txtCreditsAvailable, out ar.txtCreditsToSpend, out ar.buyButton);
		ar.buyButton.onClick.AddListener(ar.BuyItem);

		// A scene on a second marker that goes to an end point before the camera while its marker is lost.
		GameObject sceneTarget = Art.Obj("SceneTarget", new Vector3(4f, 0f, 0f));
		Art.Obj("Scenery", sceneTarget.transform).Add<MeshRenderer>().sharedMaterial = Art.Mat("Scenery");
		SceneMark sceneMark = Art.Obj("SceneMark").Add<SceneMark>();
		sceneMark.mark = sceneTarget;
		sceneMark.end_Point = Art.Obj("SceneEndPoint");
		sceneMark.end_Point_Position = new Vector3(0f, 2f, -1f);
		sceneMark.end_Point_Rotation = new Vector3(-45f, 0f, 0f);
		sceneMark.end_Point_ReScale_Scene = 0.5f;
		sceneMark.secondsToComplete = 1f;
	}
}
