/*
 * Shows and hides the level selection screen by toggling every object in objs, animating its parts
 * in whenever it is enabled, and switching to the world selection, menu or upgrade page. The
 * static SelectedLevel is written by the focused level button and read by OpenUpgrade. OpenUpgrade
 * goes on only for an unlocked level, and first stores it 0-based in LevelsManager.levelToLoad.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_BikeMaster : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;
    public UpgradePage_BikeMaster upgradeScriptRef;
    public LevelButtonsCreator_BM levelButtonsCreatorRef;
    public SelectWorld_BM worldSelectionRef;
    public GameObject[] objs;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public Image title;
    public Sprite[] titleImgs;
    int levelsUnlocked = 1;
    float moveValue = 100;
    public static int SelectedLevel = 0;

    public void Open()
    {
        foreach (GameObject go in objs)
        {
            go.SetActive(true);
        }
    }

    void OnEnable()
    {
        print("uuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuu");

        foreach (GameObject go in objectsType1)
        {
            // MoveFrom starts each object moveValue units above its place and animates it back
            // down, while type 2 objects come up from below.
            iTween.MoveFrom(go,
                iTween.Hash("y", go.transform.position.y + moveValue, "time", 1));
        }

        foreach (GameObject go in objectsType2)
        {
            iTween.MoveFrom(go,
                iTween.Hash("y", go.transform.position.y - moveValue, "time", 1));
        }

        foreach (GameObject go in objectsType3)
        {
            // Fades in from fully transparent over half a second.
            iTween.FadeFrom(go,
                iTween.Hash("a", 0, "time", 0.5f));
        }

        // Reaching level selection marks that no daily challenge level is being played.
        DailyChallangePage_BM.isDailyChalLevelPlaying = false;

        // selectedWorld is 1-based, so world 1 shows titleImgs[0].
        title.overrideSprite = titleImgs[SelectWorld_BM.selectedWorld - 1];
        

    }

    public void Close()
    {
        foreach (GameObject go in objs)
        {
            go.SetActive(false);
        }
    }

    public void OpenWorldSelection()
    {
        Close();
        worldSelectionRef.Open();
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void OpenUpgrade()
    {
        // SelectedLevel is 0 until a level has been picked.
        if (SelectedLevel < 1) return;
        Debug.Log("SelectedLevel " + SelectedLevel + " stats " + levelButtonsCreatorRef.lvlButtons[SelectedLevel - 1].isLock);
        if (levelButtonsCreatorRef.lvlButtons[SelectedLevel - 1].isLock == 0)
        {
            // SelectedLevel 5 becomes levelToLoad 4, the index LevelsManager.Awake uses in the
            // world's level array.
            LevelsManager.levelToLoad = SelectedLevel - 1;
            Close();
            upgradeScriptRef.Open();
        }
    }
}
