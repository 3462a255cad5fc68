// The LevelEditor scene (the level editor) and the LEVEL_USERS scene (playing a user-created level).
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void LevelEditor()
	{
		MainCamera();
		Fill();
	}

	static void LevelUsers()
	{
		MainCamera();
		Fill();
	}
}
