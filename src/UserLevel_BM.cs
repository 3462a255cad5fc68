/*
 * Fills one list row for a user-made level and loads that level by name when pressed; the tick
 * appears when the name is in the saved underscore-separated list.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
    public Text Name;

    public Text Code;

    public Text totalPlays;

    public GameObject tick;

    private string levelNameString = string.Empty;

    public void TimeMsg(LVO entry)
    {
        Code.text = string.Empty + entry.levelname;
        levelNameString = entry.levelname;
        Name.text = entry.uname;
        totalPlays.text = "Plays   " + entry.played;
        if (System.Array.IndexOf(PlayerPrefs.GetString("ulevelss", string.Empty).Split('_'), entry.levelname) >= 0)
        {
            tick.SetActive(true);
        }
    }

    public void LoadThisLevel()
    {
        print("playlevel" + Name.text);
        LevelParser.mee.getLevelDataAt(levelNameString, false);
    }
}
