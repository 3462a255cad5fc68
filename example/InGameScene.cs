// The InGameNew scene: the level (LevelsManager: one level prefab per world, shared by its 15 levels), the
// bike and rider, the controls prefab, the camera, the in-game screens.
// Ray-cast buttons are unit boxes: the controls camera sits at (0, 100, -10), the fail screen's camera at
// (0, 200, -10); a box at local (x, y) is pressed by `click 640+72x 360+72y` (the README lists them).
using System.Linq;
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void InGameNew()
	{
		if (AdsManager.Instance == null) Add<AdsManager>(); // kept from Splash in a game started there
		MainCamera().AddComponent<SmoothFollowCs>();
		EngineLoop.RegisterPrefab("UICamera(Controls)", ControlsPrefab());

		LevelsManager lm = Add<LevelsManager>();
		GameObject[] levels = Enumerable.Range(1, 5).Select(LevelPrefab).ToArray();
		lm.levels_w1 = Enumerable.Repeat(levels[0], 15).ToArray();
		lm.levels_w2 = Enumerable.Repeat(levels[1], 15).ToArray();
		lm.levels_w3 = Enumerable.Repeat(levels[2], 15).ToArray();
		lm.levels_w4 = Enumerable.Repeat(levels[3], 15).ToArray();
		lm.levels_w5 = Enumerable.Repeat(levels[4], 15).ToArray();

		// The bike set: RBike (body, wheels, rider) with the ragdoll rider and the 3D crash body beside it.
		GameObject set = Obj("Bike");
		RBike bike = Add<RBike>(null, set);
		bike.gameObject.AddComponent<Rigidbody2D>();
		bike.COM = Obj("COM", bike.gameObject).transform;
		Obj("BikeCollisionBody", bike.gameObject).AddComponent<BoxCollider2D>();
		bike.frontwheel = BikeWheel("coll_front_wheel", bike.gameObject);
		bike.backwheel = BikeWheel("coll_rear_wheel", bike.gameObject);
		bike.AnChar = Obj("AnChar", bike.gameObject);
		Add<CharController>(null, bike.AnChar);
		Add<RCollisionTester>(null, bike.AnChar).gameObject.AddComponent<BoxCollider2D>();
		bike.PhChar = Obj("PhChar", set);
		bike.Hipp = Obj("Hips001", bike.PhChar);
		bike.Hipp.AddComponent<Rigidbody>();
		bike.rightLeg = RiderLimb("rightLeg", bike.Hipp);
		bike.leftleg = RiderLimb("leftleg", bike.Hipp);
		bike.righthand = RiderLimb("righthand", bike.Hipp);
		bike.lefthand = RiderLimb("lefthand", bike.Hipp);
		bike.bike3d_col = Obj("bike3d_col", set);
		bike.bike3d_col.layer = 8; // the bike's layer, which the lifts know it by
		bike.bike3d_col.AddComponent<Rigidbody>();
		BikeUpgrade up = Add<BikeUpgrade>();
		up.bike = bike;
		up.bikeTextures = OutfitTextures("bike");
		up.jacketTextures = OutfitTextures("jacket");
		up.helmetTextures = OutfitTextures("helmet");
		up.pantTextures = OutfitTextures("pant");

		// The screens.
		GameController gc = Add<GameController>();
		gc.WatchVideoPopup = Obj("WatchVideoPopup", null, false);
		gc.GameOver = Obj("GameOver", null, false);
		LevelComplte_BikeMaster complete = Add<LevelComplte_BikeMaster>(active: false);
		Add<CoinsStatus>(null, complete.gameObject);
		Levelfail fail = Add<Levelfail>(active: false);
		fail.transform.position = new Vector3(0, 200, 0);
		fail.targetCamera = Obj("FailCamera", fail.gameObject).AddComponent<Camera>();
		fail.targetCamera.transform.localPosition = new Vector3(0, 0, -10);
		fail.Home = RayBox(Obj("Home", fail.gameObject), -3, -2);
		fail.Replay = RayBox(Obj("Levelreplay", fail.gameObject), 0, -2);
		fail.Moregames = RayBox(Obj("Moregames", fail.gameObject), 3, -2);
		fail.UnlockAllLevels = RayBox(Obj("UnlockAllLevels", fail.gameObject), 0, 2);
		fail.levelFail_BMRef = Add<LevelFail_BikeMaster>(null, fail.gameObject);
		Add<Pause_BikeMaster>(active: false);
		Add<SkipLevel_BM>(active: false);
		Add<Ingameexit>(); // hides itself on Awake
		Add<RateUs_BM>(active: false);
		Add<Share_BM>(active: false);
		Add<BackNavController>();
		Add<SoundManager>();
		Add<Audiomanger>().gameObject.AddComponent<AudioSource>();
		Add<GameEffectsControler>();
		Add<AchievementsUnlocker>();
		Add<PlayGamesServices>();
		Add<FacebookHandler>();
		Fill(levels);
		foreach (GameObject l in levels) l.GetComponentInChildren<Color_Lift>().ReffObj = null; // moves itself
	}

	/// The controls: a camera with the ray-cast buttons RBike reads and the lean joystick.
	static GameObject ControlsPrefab()
	{
		GameObject c = EngineLoop.NewAsset("UICamera(Controls)");
		c.AddComponent<Camera>();
		c.transform.position = new Vector3(0, 100, -10);
		RayBox(EngineLoop.NewAsset("ForwardInput", c.transform), 7, -3.5f, 10);
		RayBox(EngineLoop.NewAsset("BackwardInput", c.transform), 5, -3.5f, 10);
		RayBox(EngineLoop.NewAsset("LeftLean", c.transform), -7, -3.5f, 10);
		RayBox(EngineLoop.NewAsset("RightLean", c.transform), -5, -3.5f, 10);
		EngineLoop.NewAsset("LeanJoyStick", c.transform).AddComponent<JoyStickTest>();
		return c;
	}

	/// A world's level: the ground, finish, save point, star, bomb and the track objects, along x.
	static GameObject LevelPrefab(int world)
	{
		GameObject l = EngineLoop.NewAsset("World" + world + "Level");
		LevelPart<BoxCollider2D>(l, 0, "Ground");
		LevelPart<LevelFinishTrigger>(l, 200).gameObject.AddComponent<BoxCollider2D>();
		LevelPart<BikeTrigger>(l, 50).Type = BikeTrigger.triggerType.isSavePoint;
		LevelPart<BikeTrigger>(LevelPart<Transform>(l, 80, "Star").gameObject, 0, "BikeTrigger_2").Type = BikeTrigger.triggerType.isStar;
		LevelPart<BikeTrigger>(LevelPart<Transform>(l, 100, "Bomb").gameObject, 0, "BombShape");
		Color_Lift lift = LevelPart<Color_Lift>(l, 20);
		lift.Posi = "y"; lift.EndVal = 4; lift.time = 1;
		ColorPath_Rotate path = LevelPart<ColorPath_Rotate>(l, 32);
		path.Posi = "z"; path.Toval = 90; path.time = 1;
		LevelPart<Color_Obj_Trigger>(l, 30).Refobj = path.gameObject;
		AngleRotateTrigger angle = LevelPart<AngleRotateTrigger>(l, 40);
		angle.objectToMove = LevelPart<Transform>(l, 42, "AngleObject").gameObject;
		angle.targetObj = LevelPart<Transform>(l, 44, "AngleTarget");
		angle.targetObj.eulerAngles = new Vector3(0, 0, 30);
		LevelPart<circleComponent1>(LevelPart<Transform>(l, 60, "Circle").gameObject, 0).targetObj = LevelPart<Transform>(LevelPart<Transform>(l, 64, "CirclePlace").gameObject, 0, "CircleTarget");
		LevelPart<Bikejump>(l, 70).gameObject.AddComponent<Rigidbody>();
		LevelPart<Disablelift>(LevelPart<Transform>(l, 75, "Lift").gameObject, 0);
		LevelPart<RopeJarAnimScript>(l, 90).axis = "z";
		LevelPart<punchobj>(l, 110);
		LevelPart<Pingpong>(l, 120);
		All_LS_Animations anim = LevelPart<All_LS_Animations>(l, 130);
		anim.isRotate = true; anim.RotateZ = 15;
		LevelPart<ScenarioCamTrigger>(l, 140);
		LevelPart<ScenarioTrigger>(l, 145);
		LevelPart<RCamFollow>(l, 22).Target = lift.transform;
		return l;
	}

	static T LevelPart<T>(GameObject level, float x, string name = null) where T : Component
	{
		GameObject go = EngineLoop.NewAsset(name ?? typeof(T).Name, level.transform);
		go.transform.localPosition = new Vector3(x, 0, 0);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	static Rigidbody2D BikeWheel(string name, GameObject bike)
	{
		GameObject w = Obj(name, bike);
		w.AddComponent<CircleCollider2D>();
		return w.AddComponent<Rigidbody2D>();
	}

	static GameObject RiderLimb(string name, GameObject hips)
	{
		GameObject g = Obj(name, hips);
		g.AddComponent<HingeJoint>();
		return g;
	}

	/// A button hit by a ray: a unit box (3D collider) at local (x, y, z).
	static GameObject RayBox(GameObject b, float x, float y, float z = 0)
	{
		b.transform.localPosition = new Vector3(x, y, z);
		b.AddComponent<Collider>();
		return b;
	}

	static Texture[] OutfitTextures(string name)
	{
		return Enumerable.Range(1, 10).Select(i => (Texture)new Texture2D(2, 2) { name = name + i }).ToArray();
	}
}
