// The InGameNew scene: the level, the bike and rider, the camera, the in-game screens.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void InGameNew()
	{
		MainCamera();
		Fill();
	}
}
