// The older menu: the Premenu title scene and the Menu scene (class Menu, with its user-level popups).
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void Premenu()
	{
		MainCamera();
		Fill();
	}

	static void OldMenu()
	{
		MainCamera();
		Fill();
	}
}
