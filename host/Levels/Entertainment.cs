// Level Entertainment: characters from the toolbar placed before the camera and moved by touch, over the device camera's picture.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	[Level("Entertainment")]
	static void Entertainment()
	{
		// The camera starts 1 up and 3 back. The controller gets its GameObject, not the Camera
		// component.
		GameObject camera = Art.MainCamera(new Vector3(0f, 1f, -3f)).gameObject;
		GameObject objects = Art.Obj("Objects");
		// The characters are built first because the same names array feeds both prefabToLoadSTR
		// and the icons.
		string[] characters = EntertainmentCharacters("Robot", "Dinosaur", "Astronaut");

		GameObject canvas = Art.UI("Canvas");
		Animation promo = Art.UI("PromoIcon", canvas.transform).Add<Animation>();
		promo.AddClip("PromoIconBlink");
		GameObject toolbar = Art.UI("Toolbar", canvas.transform);
		// Only the tag is set on the name label. No field points to it.
		Art.Text("ObjectName", canvas.transform).gameObject.tag = "TextCanvas";
		Button lockButton = Art.Button("LockButton", canvas.transform);
		Image rotateIcon = Art.Image("RotateAxisIcon", canvas.transform);
		GameObject removePanel = Art.UI("RemovePanel", canvas.transform);
		// The remove panel starts hidden, like the buy panel.
		removePanel.SetActive(false);

		GameObject controller = Art.Obj("ProgramController");
		controller.tag = "ProgramController";
		controller.Add<AudioSource>();
		TouchControl touch = controller.Add<TouchControl>();
		touch.spriteRotateToChange = rotateIcon;
		// Icon order is RotateY then RotateX, with rotate_y starting true.
		touch.iconsRotateyx = new[] { Art.Sprite("RotateY"), Art.Sprite("RotateX") };
		touch.rotate_y = true;
		ProgramControl program = controller.Add<ProgramControl>();
		program.anim = promo;
		program.touchControl = touch;
		program.canvas = canvas;
		program.camera = camera;
		program.objects = objects;
		program.panel_remove = removePanel;
		program.distance_of_camera = new Vector3(0f, 0f, 3f);
		program.btn_lock_go = lockButton;
		program.sprite_lock_unlock = new[] { Art.Sprite("Locked"), Art.Sprite("Unlocked") };
		program.prefabToLoadSTR = characters;
		// Three prices in the same order as the names: Robot 0, Dinosaur 300, Astronaut 600.
		program.creditsToUnlock = new[] { 0, 300, 600 };
		program.buySound = Art.Clip("Buy", 1f);
		program.button_menu_character_pf = EntertainmentToolbarButton();
		program.content_buttons_menu = toolbar.transform;
		program.charactersIcon = EntertainmentIcons(characters);
		// The out arguments write straight into program's fields, so buyButton is null until this
		// call returns.
		program.panel_buy_character = EntertainmentBuyPanel(canvas.transform, out program.buyItemIcon, out program.txtCreditsAvailable, out program.txtCreditsToSpend, out program.buyButton);
		// Must follow the line above, because program.buyButton is set by that call.
		program.buyButton.onClick.AddListener(program.BuyItem);
		lockButton.onClick.AddListener(program.LockUnlockGO);

		// The device camera's picture behind everything, in the four ways the scripts give it.
		GameObject backdrop = Art.Obj("Backdrop", new Vector3(0f, 0f, 20f));
		backdrop.Add<MeshRenderer>().sharedMaterial = Art.Mat("Backdrop");
		GameObject backdropEdge = Art.Obj("BackdropEdge", new Vector3(0f, 0f, 20f));
		backdropEdge.Add<MeshRenderer>().sharedMaterial = Art.Mat("BackdropEdge");
		// The Webcam on the backdrop is handed the edge's renderer, not its own. The edge material
		// was set on the line before.
		backdrop.Add<Webcam>().UseWebcamTexture = new[] { backdropEdge.GetComponent<MeshRenderer>() };
		GameObject plane = Art.Obj("CameraPlane", new Vector3(0f, 0f, 21f));
		// The renderer is added inside the assignment. The next line fetches that same component
		// to set its material.
		plane.Add<WebcamControl>().rend = plane.Add<MeshRenderer>();
		plane.GetComponent<MeshRenderer>().sharedMaterial = Art.Mat("CameraPlane");
		// The three backdrops sit at z = 20, 21 and 22 behind the scene.
		Art.Obj("CameraQuad", new Vector3(0f, 0f, 22f)).Add<webCam>().mat = Art.Mat("CameraQuad");
		DrawWebCam screen = Art.Obj("CameraScreen").Add<DrawWebCam>();
		screen.mat = Art.Mat("CameraScreen");
		// Left disabled, so Unity sends this component no per-frame calls until it is enabled.
		screen.enabled = false;
	}

	/// <summary>The characters in Resources (a touchable ball with a body under it); returns their names.</summary>
	static string[] EntertainmentCharacters(params string[] names)
	{
		// Each character gets a root with a sphere collider of radius 0.5 and a Body child whose
		// material has the character's name.
		foreach (string n in names)
		{
			GameObject character = Art.Obj(n);
			character.Add<SphereCollider>().radius = 0.5f;
			Art.Obj(n + "Body", character.transform).Add<MeshRenderer>().sharedMaterial = Art.Mat(n);
			Art.Resource(character);
		}
		// Returns the same array it was given, unchanged.
		return names;
	}

	static Sprite[] EntertainmentIcons(string[] names)
	{
		Sprite[] icons = new Sprite[names.Length];
		// The icon names add Icon to each character name: Robot gives RobotIcon.
		for (int i = 0; i < names.Length; i++) icons[i] = Art.Sprite(names[i] + "Icon");
		return icons;
	}

	/// <summary>The toolbar's button prefab: its icon and the lock mark over it.</summary>
	static Button EntertainmentToolbarButton()
	{
		Button button = Art.Button("ItemButton");
		EntertainmentItemsToolbar item = button.gameObject.Add<EntertainmentItemsToolbar>();
		item.icon = Art.Image("Icon", button.transform);
		item.lockMark = Art.Image("LockMark", button.transform).gameObject;
		// The result of Prefab is not kept. The Button returned is the one built here.
		Art.Prefab(button.gameObject);
		return button;
	}

	/// <summary>The hidden panel that offers a locked character for credits.</summary>
	static GameObject EntertainmentBuyPanel(Transform canvas, out Image icon, out Text available, out Text price, out Button buy)
	{
		GameObject panel = Art.UI("BuyPanel", canvas);
		icon = Art.Image("BuyIcon", panel.transform);
		available = Art.Text("CreditsAvailable", panel.transform);
		price = Art.Text("CreditsToSpend", panel.transform);
		buy = Art.Button("BuyButton", panel.transform);
		// The buy panel is hidden once its parts are made and the out values are set.
		panel.SetActive(false);
		return panel;
	}
}
