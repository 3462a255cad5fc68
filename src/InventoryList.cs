using UnityEngine;

/// <summary>
/// The editor's list of placeable objects. Each of its buttons calls AddObject with the name of a
/// prefab under Resources/OBJECTS (the name LevelParser saves and loads).
/// </summary>
public class InventoryList : MonoBehaviour
{
	public Camera cameraUsing;

	public void AddObject(string objName)
	{
		if (MainView.nowinTestMode)
			return;
		GameObject obj = Instantiate(Resources.Load("OBJECTS/" + objName), Inventory.NextPosition(cameraUsing.transform), Quaternion.identity) as GameObject;
		obj.name = objName;
		MainView.allobjs.Add(obj);
		RTController.InventortList.Add(obj);
		GameObject.Find("Soundmanager").SendMessage("Checksound", (object)0);
		// The help's first step asks for one object; it then locks the list.
		if (Tutorialhelp.Obj && Tutorialhelp.HelpMode && Tutorialhelp.Helpcount == 0)
		{
			Tutorialhelp.Helpcount = 1;
			Tutorialhelp.Obj.Nexthelp();
			Tutorialhelp.Obj.Disableobjbutton();
		}
	}
}
