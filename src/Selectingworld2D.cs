using UnityEngine;
using UnityEngine.UI;

// A world button of the world selection (BS_Menu.All_worlds_2d): shows the stars won in its
// world and its lock. Pressing an open world selects it and shows its levels; a locked world
// stays closed.
public class Selectingworld2D : MonoBehaviour
{
    // 1-based, as SelectWorld_BM.selectedWorld.
    public int worldNumber = 1;
    public Text starsCount;
    public GameObject worldLock;
    public bool isLocked;

    public void ShowStarsCount()
    {
        // BS_Menu.CheckstarFun has just counted each world's stars from its stars string.
        starsCount.text = BS_Menu.Obj.TotalaStarCount[worldNumber - 1] + " / " + (BS_Menu.totallevels * 3);
    }

    public void CheckLocks()
    {
        // BS_Menu.CheckWolrdLock saves how many worlds the stars have opened.
        isLocked = worldNumber > PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);
        worldLock.SetActive(isLocked);
    }

    public void Worldselect()
    {
        if (SoundManager.obj)
        {
            SoundManager.obj.Buttonclicksound();
        }
        if (isLocked)
        {
            return;
        }
        LevelSelection.obj.OpenLevelSelection(worldNumber);
        BS_Menu.Obj.ShowLevels();
    }
}
