// The scene builders: each creates a scene's objects with the game's components and fills their
// Inspector fields the way the saved scene would. Objects carrying a game component are named after it.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	public static void RegisterAll()
	{
		EngineLoop.RegisterScene("Splash", Splash);
		EngineLoop.RegisterScene("MainMenu", MainMenu);
		EngineLoop.RegisterScene("InGameNew", InGameNew);
		EngineLoop.RegisterScene("LevelEditor", LevelEditor);
		EngineLoop.RegisterScene("LEVEL_USERS", LevelUsers);
		EngineLoop.RegisterScene("Premenu", Premenu);
		EngineLoop.RegisterScene("Menu", OldMenu);
	}

	static void Splash()
	{
		Add<AdsManager>().nextSceneName = "MainMenu";
		Add<MenuAdHandler>();
		Add<FirebaseAnalyticsHandler>();
		Add<CrashlyticsHandler>();
		Add<GSConfig>();
		Add<PlayGamesServices>();
		Add<LanguageHandler>();
		Add<languageSetup>();
		KeptLevelParser();
		Fill();
	}

	static GameObject MainCamera()
	{
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}
}
