using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
    public Text Name;

    public Text Code;

    public Text totalPlays;

    public GameObject tick;

    private string levelNameString = string.Empty;

    public void TimeMsg(LVO voo)
    {
        Code.text = string.Empty + voo.levelname;
        levelNameString = voo.levelname;
        Name.text = voo.uname;
        totalPlays.text = "Plays   " + voo.played;
        if (System.Array.IndexOf(PlayerPrefs.GetString("ulevelss", string.Empty).Split('_'), voo.levelname) >= 0)
        {
            tick.SetActive(true);
        }
    }

    public void LoadThisLevel()
    {
        print((object)("playlevel" + Name.text));
        LevelParser.mee.getLevelDataAt(levelNameString, false);
    }
}
