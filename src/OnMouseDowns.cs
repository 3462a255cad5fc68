/*
 * Routes mouse clicks on 3D menu objects by GameObject name to the menu, upgrade and
 * world-selection scripts, and plays the click sound when a SoundManager exists.
 */
using UnityEngine;

public class OnMouseDowns : MonoBehaviour {

	void OnMouseDown()
	{
		// Every press first marks a direct click; BS_Menu.Update clears the mark if the press
		// turns into a swipe.
		BS_Menu.directClick = true;
		if (this.gameObject.name == "playBtn") {
			BS_Menu.Obj.ShowWorlds ();
            if (SoundManager.obj)
            {
                SoundManager.obj.Buttonclicksound();
            }
        }
		if (this.gameObject.name == "Ride") {
			Debug.Log ("jdshfjdsfsbfj");
			UpgradePage_BikeMaster.instance.GotoLevel (this.gameObject);
            if (SoundManager.obj)
            {
                SoundManager.obj.Buttonclicksound();
            }
        }
		if (this.gameObject.name == "Next_Bike") {
			UpgradeController_BM.obj.NextItem();
            if (SoundManager.obj)
            {
                SoundManager.obj.Buttonclicksound();
            }
        }
		if (this.gameObject.name == "Prev_Bike") {
			UpgradeController_BM.obj.PrevItem();
            if (SoundManager.obj)
            {
                SoundManager.obj.Buttonclicksound();
            }
        }

		// Back from world selection returns to the main menu and reopens the menu UI panel.
		if (this.gameObject.name == "Wrld_Back") {
			BS_Menu.Obj.ShowMenu ();
			WolrdSelection.obj.Close ();
			LevelSelection.obj.menuScriptRef.Open (0);
		}
		
	}

}
