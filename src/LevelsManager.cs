/*
 * Builds the playable scene. Awake instantiates the selected world's level prefab at index
 * levelToLoad, sets that world's skybox and background, and reports a global level number to
 * CrashlyticsHandler. Start, in multiplayer only, finds the LevelFinishTrigger inside the spawned
 * level and derives BikeUpgrade's final position and race distance from it. Start depends on
 * levelObject having been set by Awake.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour
{
    public Material[] WorldSky;
    public GameObject[] Levels_Bg;

    public GameObject[] levels_w1;
    public GameObject[] levels_w2;
    public GameObject[] levels_w3;
    public GameObject[] levels_w4;
    public GameObject[] levels_w5;

    GameObject levelObject;
    /// <summary>
    /// Set to the 0-based level index before the scene loads.
    /// </summary>
    public static int levelToLoad = 0;

    void Awake()
    {
        int levelToLogFirebase = 0;
        // Each world has its own prefab array, skybox and background, indexed by world minus one;
        // if selectedWorld is outside 1 to 5, nothing is spawned and the event logs 0.
        switch (SelectWorld_BM.selectedWorld)
        {
            case 1:
                levelObject=Instantiate(levels_w1[levelToLoad]);
                RenderSettings.skybox = WorldSky[0];
                GameObject skyBg = Instantiate(Levels_Bg[0]).gameObject;
                levelToLogFirebase = levelToLoad + 1;
                break;
            case 2:
                levelObject = Instantiate(levels_w2[levelToLoad]);
                RenderSettings.skybox = WorldSky[1];
                GameObject skyBg1 = Instantiate(Levels_Bg[1]).gameObject;
                // Worlds are numbered in blocks of 15, so world 2 with levelToLoad 0 logs 16, and
                // world 3 with levelToLoad 4 logs 35.
                levelToLogFirebase = levelToLoad + 15 + 1;
                break;
            case 3:
                levelObject = Instantiate(levels_w3[levelToLoad]);
                RenderSettings.skybox = WorldSky[2];
                GameObject skyBg2 = Instantiate(Levels_Bg[2]).gameObject;
                levelToLogFirebase = levelToLoad + 30 + 1;
                break;
            case 4:
                levelObject = Instantiate(levels_w4[levelToLoad]);
                RenderSettings.skybox = WorldSky[3];
                GameObject skyBg3 = Instantiate(Levels_Bg[3]).gameObject;
                levelToLogFirebase = levelToLoad + 45 + 1;
                break;
            case 5:
                levelObject = Instantiate(levels_w5[levelToLoad]);
                RenderSettings.skybox = WorldSky[4];
                GameObject skyBg4 = Instantiate(Levels_Bg[4]).gameObject;
                levelToLogFirebase = levelToLoad + 60 + 1;
                break;
        }
        CrashlyticsHandler.TrackEvent(ReachedPage.InGame, levelToLogFirebase);
    }

    // Start is called before the first frame update
    void Start()
    {
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            BikeUpgrade.Instance.FinalPosition = levelObject.GetComponentInChildren<LevelFinishTrigger>().transform.position;
            // Only the horizontal gap counts: with StartPosition.x 10 and FinalPosition.x 250,
            // distance is 240.
            BikeUpgrade.Instance.distance =
                Mathf.Abs(BikeUpgrade.Instance.StartPosition.x - BikeUpgrade.Instance.FinalPosition.x);
        }
    }

    public static string GetThemeFrmLvl(int lvl)
    {
        return string.Empty;
    }
}

[System.Serializable]
public class MultiPlayerWorlds
{
    public GameObject Level;
    public Material SkyBox;
}

[System.Serializable]
public class MultiPlayerPackage
{
    public MultiPlayerWorlds[] Levels;
}
