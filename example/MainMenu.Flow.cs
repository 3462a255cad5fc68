// MainMenu, menu flow: BS_Menu's 3D menu, the world and level selection pages, the back key.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void MenuFlowPart(GameObject cam)
	{
		BS_Menu bs = Add<BS_Menu>();
		bs.Camera = cam;
		bs.PlayBtn = Obj("playBtn", bs.gameObject);
		bs.PlayBtn.AddComponent<OnMouseDowns>();
		bs.All_Levels = Obj("All_Levels", bs.gameObject);
		bs.All_Levels.AddComponent<changeTexture>();
		for (int i = 1; i <= 15; i++) Add<LoadLevel2>("Level" + i, bs.All_Levels).clevel = i;
		bs.All_worlds_2d = Obj("All_worlds_2d", bs.gameObject);
		for (int i = 1; i <= 5; i++) Add<Selectingworld2D>("World" + i, bs.All_worlds_2d).worldNumber = i;

		Menu_BikeMaster menu = Add<Menu_BikeMaster>();
		menu.DailyBonusPage = Obj("DailyBonusPage");
		Add<LevelSelection>();
		Add<WolrdSelection>();
		Add<LevelSelection_BikeMaster>();
		Add<SelectWorld_BM>();
		Add<LevelButtonsCreator_BM>().gameObject.AddComponent<SliderControllerNew>();
		Add<CreateLevelButtons_BM>();
		Add<AllMenuController_BikeMaster>();
		Add<BackNavController>();
		Add<loading>();
	}
}
