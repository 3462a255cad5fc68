// MainMenu, user-level pages: user levels, create, created and downloaded levels, profile.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void UserLevelPagesPart()
	{
		Add<UserLevels_BM>();
		Add<CreateNewLevel_BM>();
		Add<CreatedLevels_BM>();
		Add<DownloadLevels_BM>();
		Add<Profile_BM>();
	}
}
