// The MainMenu scene: the 3D menu (BS_Menu with its worlds and level ring) and the menu's UI pages,
// the garage and store, the daily pages, settings, languages and sign-in, and the user-level pages.
// Each part sets what the saved scene holds beyond what Fill() gives.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void MainMenu()
	{
		MenuFlowPart(MainCamera());
		GaragePart();
		DailyAndSettingsPart();
		UserLevelPagesPart();
		Fill();
	}
}
