// The LevelEditor scene (the level editor) and the LEVEL_USERS scene (playing a user-created level), and
// LevelParser, which the first of the user-level scenes holds and which is kept from then on.
// Editor camera: at (0, 0, -10), 72 px a world unit, screen centre = world (0, 0); placed objects are
// picked by RTController's ray (unit boxes of their transforms); its gizmo has a TranslatingPlane on the
// object and a RotatingPlane handle 2 units to its right.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static readonly string[] LevelObjects = { "Ramp", "BoxBiglThin", "Curve90", "One4CircleSmall" };

	/// LevelParser with its countdown label, loading screen and update popup (off screen, as it slides out).
	static void KeptLevelParser()
	{
		if (LevelParser.mee != null) return;
		LevelParser parser = Add<LevelParser>();
		parser.spublishStyle = new GUIStyle();
		Add<GUIText>("CountDowntimer", parser.gameObject);
		parser.UpdatePopup = Gui("UpdatePopup", parser.gameObject, 0.5f, -0.45f, 400, 200);
		parser.updateBtn = Gui("updateBtn", parser.gameObject, 0.4f, -0.48f, 120, 50);
		parser.CloseBtn = Gui("CloseBtn", parser.gameObject, 0.6f, -0.65f, 50, 50);
	}

	/// The objects a level is made of: prefabs under Resources/OBJECTS, each a 2 x 1 box with a collider.
	static bool levelObjectsMade;
	static void LevelObjectPrefabs()
	{
		if (levelObjectsMade) return;
		levelObjectsMade = true;
		foreach (string name in LevelObjects)
		{
			GameObject p = EngineLoop.NewAsset(name);
			p.transform.localScale = new Vector3(2, 1, 1);
			p.AddComponent<Collider>();
			p.AddComponent<Renderer>();
			EngineLoop.RegisterPrefab("OBJECTS/" + name, p);
		}
	}

	/// The bike and rider; reaching LevelComplete_End with the body (BikeCollisionBody) shows the pages.
	static GameObject Bike(GameObject bike, params GameObject[] pages)
	{
		bike.AddComponent<Motorcycle_Controller>();
		GameObject body = Obj("BikeCollisionBody", bike);
		body.AddComponent<BoxCollider2D>();
		body.AddComponent<BodyTriggerCs>().completePages = pages;
		return bike;
	}

	static void LevelEnds(bool editor)
	{
		GameObject end = Obj("LevelComplete_End");
		end.AddComponent<BoxCollider2D>();
		if (editor) end.AddComponent<LevelFinishTrigger>().isEditor = true;
		for (int i = 1; i <= 3; i++) Obj("Endpoint" + i).transform.position = new Vector3(250 * (1 << (i - 1)), 0, 0);
	}

	static Button Btn(string name, GameObject parent) { return Add<Button>(name, parent); }

	static void LevelEditor()
	{
		KeptLevelParser();
		LevelObjectPrefabs();
		GameObject cam = MainCamera();
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<RTCameraController>();

		MainView view = Add<MainView>();
		view.cameraFollow = cam.AddComponent<SmoothFollowCs>();
		view.editorControls = Obj("EditorControls");
		view.startPoint = Obj("StartPoint").transform;
		view.publishPop = Add<publishPop_BM>(active: false);
		LevelComplte_BikeMaster complete = Add<LevelComplte_BikeMaster>(active: false);
		view.bikePrefab = Bike(EngineLoop.NewAsset("Bike"), complete.gameObject);

		// The inventory (a button per object calls InventoryList.AddObject NAME), the editor's buttons and help.
		GameObject controls = view.editorControls;
		Add<InventoryList>(null, controls);
		Add<TestInventory>(null, controls);
		Obj("InventoryDisplay", controls);
		ImageDisplayXYHorizontal swipe = Add<ImageDisplayXYHorizontal>(null, controls);
		swipe.gameObject.AddComponent<SwipeControlXY>();
		swipe.dot = new[] { new Texture2D(2, 2), new Texture2D(2, 2) };
		Tutorialhelp help = Add<Tutorialhelp>(null, controls);
		help.Objlistpar = Obj("ObjectList", controls);
		foreach (string name in LevelObjects) Btn("InventoryObj", help.Objlistpar);
		help.Inventorylist = Add<ScrollRect>("InventoryScroll", controls).gameObject;
		help.Inventorybtn = Btn("InventoryBtn", controls).gameObject;
		help.Snapbtn = Btn("SnapBtn", controls).gameObject;
		help.Themebtn = Btn("ThemeBtn", controls).gameObject;
		help.Endpointbtn = Btn("EndpointBtn", controls).gameObject;
		help.Startpointbtn = Btn("StartpointBtn", controls).gameObject;
		help.Testlevelbtn = Btn("TestLevelBtn", controls).gameObject;
		help.Help_images = Add<Image>("HelpImage", controls).gameObject;
		help.Help_images.AddComponent<TutSprite>();
		Add<TutorialCheck>();
		Add<Leveleditorsound>("Soundmanager").gameObject.AddComponent<AudioSource>();

		RTController rt = Add<RTController>();
		for (int i = 0; i < 2; i++)
		{
			GameObject plane = Obj(i == 0 ? "TranslatingPlane" : "RotatingPlane", rt.gameObject);
			plane.transform.localPosition = new Vector3(2 * i, 0, -1);
			plane.transform.localScale = new Vector3(1.5f, 1.5f, 0.1f);
			plane.AddComponent<Collider>();
			plane.AddComponent<Renderer>();
		}
		GameObject pad = Obj("Playarecontrols");
		Add<GUITexture>("Left", pad);
		Add<GUITexture>("Right", pad);
		LevelEnds(true);
		Add<Leveltarget>();
		Fill(view.bikePrefab);
	}

	static void LevelUsers()
	{
		KeptLevelParser();
		LevelObjectPrefabs();
		MainCamera().AddComponent<SmoothFollowCs>();
		LevelEnds(false);
		Add<Leveltarget>();
		Add<triggercheck>().gameObject.AddComponent<BoxCollider2D>();

		// The result screen: Level_User's GUITexture buttons (its children) and score labels, and publishPop_BM.
		Level_User result = Add<Level_User>(active: false);
		result.gameObject.AddComponent<AudioSource>();
		foreach (string name in new[] { "Bg", "Box", "Moregames", "Fb", "Next", "Coins", "Footerup", "Home", "Title", "Replay", "LevelscoreGui", "DailyChallenge", "Congrats" })
			Gui(name, result.gameObject, 0.5f, -0.5f, 100, 50);
		foreach (string name in new[] { "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore", "Cash" })
			Add<GUIText>(name).transform.position = new Vector3(0.5f, -0.5f, 0);
		Bike(Obj("Bike"), result.gameObject, Add<publishPop_BM>(active: false).gameObject);
		Fill();
	}
}
