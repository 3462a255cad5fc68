// MainMenu, menu flow: BS_Menu's 3D menu (playBtn, the world buttons, the level ring), the menu page,
// the world pages (3D WolrdSelection with its stars label, UI SelectWorld_BM), the level pages (3D
// LevelSelection, UI LevelSelection_BikeMaster with its tile slider), the back key, the loading page.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static void MenuFlowPart(GameObject cam)
	{
		BS_Menu bs = Add<BS_Menu>();
		bs.Camera = cam;
		(bs.MenuPosi = Obj("MenuPosi", bs.gameObject)).transform.position = new Vector3(0, 2, -10);
		(bs.World_posi = Obj("World_posi", bs.gameObject)).transform.position = new Vector3(0, 30, -10);
		bs.PlayBtn = Add<OnMouseDowns>("playBtn", bs.gameObject).gameObject;
		bs.All_Levels = Add<changeTexture>("All_Levels", bs.gameObject).gameObject;
		for (int i = 1; i <= 15; i++) Add<LoadLevel2>(i == 1 ? null : "LoadLevel2_" + i, bs.All_Levels).clevel = i;
		bs.All_Worlds = Obj("All_Worlds", bs.gameObject);
		bs.All_worlds_2d = Obj("All_worlds_2d", bs.All_Worlds);
		for (int i = 1; i <= 5; i++) Add<Selectingworld2D>(i == 1 ? null : "Selectingworld2D_" + i, bs.All_worlds_2d).worldNumber = i;
		Add<OnMouseDowns>("Wrld_Back", bs.All_Worlds);

		Menu_BikeMaster menu = Add<Menu_BikeMaster>();
		menu.DailyBonusPage = Obj("DailyBonusPage");
		Add<LevelSelection>();
		bs.TotalStarCount = Add<Text>("TotalStarCount", Add<WolrdSelection>().gameObject);
		Add<SelectWorld_BM>(null, null, false);

		LevelSelection_BikeMaster page = Add<LevelSelection_BikeMaster>(null, null, false);
		page.objs = new[] { page.gameObject };
		LevelButtonsCreator_BM row = Add<LevelButtonsCreator_BM>(null, page.gameObject);
		row.sliderScriptRef = row.gameObject.AddComponent<SliderControllerNew>();
		row.sliderScriptRef.Slider = row.gameObject;
		LevelSObject tile = Add<LevelSObject>(null, row.gameObject);
		(tile.lvlNumber = Add<TextMesh>("lvlNumber", tile.gameObject)).text = "1";
		tile.objToCheck = Obj("SliderCenter", page.gameObject).transform;
		row.tile = tile.gameObject;
		Add<CreateLevelButtons_BM>(null, null, false);

		Add<AllMenuController_BikeMaster>();
		Add<BackNavController>();
		Add<loading>().loadingPage = Obj("LoadingPage", null, false);
	}
}
