using UnityEngine;

// Opens the page the main menu starts with when it is loaded from another scene:
// 0 the menu, 1 the level selection (BS_Menu opens it itself, as isNextLevelClicked is set with
// it), 2 the user levels (back from the level editor or a published level).
public class AllMenuController_BikeMaster : MonoBehaviour
{
    public static int startwithPage = 0;

    public Menu_BikeMaster menuScriptRef;

    public UserLevels_BM userLevelsScriptRef;

    void Start()
    {
        if (startwithPage == 2)
        {
            menuScriptRef.Close();
            userLevelsScriptRef.Open();
        }
        startwithPage = 0;
    }
}
