// The MainMenu scene: the 3D menu (BS_Menu with its worlds and level ring), the menu's UI pages,
// the garage, the store, the daily pages, settings and the user-level pages.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static void MainMenu()
	{
		GameObject cam = MainCamera();
		BS_Menu bs = Add<BS_Menu>();
		bs.Camera = cam;
		bs.PlayBtn = Obj("playBtn", bs.gameObject);
		bs.PlayBtn.AddComponent<OnMouseDowns>();
		bs.All_Levels = Obj("All_Levels", bs.gameObject);
		bs.All_Levels.AddComponent<changeTexture>();
		for (int i = 1; i <= 15; i++) Add<LoadLevel2>("Level" + i, bs.All_Levels).clevel = i;
		bs.All_worlds_2d = Obj("All_worlds_2d", bs.gameObject);
		for (int i = 1; i <= 5; i++) Add<Selectingworld2D>("World" + i, bs.All_worlds_2d).worldNumber = i;

		Add<Menu_BikeMaster>();
		Add<LevelSelection>();
		Add<WolrdSelection>();
		Add<LevelSelection_BikeMaster>();
		Add<SelectWorld_BM>();
		Add<LevelButtonsCreator_BM>().gameObject.AddComponent<SliderControllerNew>();
		Add<CreateLevelButtons_BM>();
		Add<Settings_BikeMaster>();
		Add<logInPage_BM>();
		Add<Profile_BM>();
		Add<UserLevels_BM>();
		Add<CreateNewLevel_BM>();
		Add<CreatedLevels_BM>();
		Add<DownloadLevels_BM>();
		Add<UpgradePage_BikeMaster>();
		Add<UpgradeController_BM>();
		Add<BikeUpgrade_Menu>();
		Add<RBike_Upgrade>();
		Add<DiscountPop_BM>();
		Add<StorePage_BM>();
		Add<StoreManager>();
		Add<DailyBonus>("DailyBonusPage").gameObject.AddComponent<DailyBonusTimer>();
		Add<DailyBonus_BM>().gameObject.AddComponent<RCCoins>();
		Add<DailyChallangePage_BM>();
		Add<Daily_New>();
		Add<DailyChallengeTimer>();
		Add<MuteMusic>();
		Add<MuteSounds>();
		Add<SoundManager>();
		Add<SelectLanguageHandler>();
		Add<RateUs_BM>();
		Add<Share_BM>();
		Add<FacebookHandler>();
		Add<CoinsStatus>();
		Add<GPlusButtonHandler>();
		Add<AllMenuController_BikeMaster>();
		Add<BackNavController>();
		Add<PlayGamesServices>();
		Add<loading>();
		Add<Y8_Moregames>();
		Fill();
		bs.GetComponent<BS_Menu>().MenuReff.DailyBonusPage = EngineLoop.FindAny("DailyBonusPage");
	}
}
