/*
 * Runs the main menu panel. Awake writes default saved values for coins, the daily-bonus array and
 * the bonus index when they are missing. Start hides the bonus page and starts a poll that repeats
 * every 2.5 seconds and reskins the sign-in, leaderboard and achievement buttons by sign-in state.
 * Start also closes the panel unless BS_Menu.isFromNextscene is set. Open slides two groups of
 * objects in with iTween and schedules the first-run authentication. Most other public methods
 * close this panel before opening another screen, or pass the call on to Play Games and ad
 * helpers.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Menu_BikeMaster : MonoBehaviour
{
    public LevelSelection_BikeMaster lvlSelection;

    public Settings_BikeMaster settingsRef;

    public UserLevels_BM userLevelsScriptRef;

    public SelectWorld_BM selectWorldRef;

    public logInPage_BM loginScriptRef;

    public GameObject menuSet;

    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public GameObject[] objectsType3;

    public GameObject[] objectsType4;

    public Button signInBtn;

    public Button LeaderBoardBtnImage, achevvvvvBtnImage;

    public Sprite[] gSignSkins;

    public Sprite[] LeaderSkin, AcheveSkin;

    public static bool IsMultiPlayer;

    public static bool goingtoFail;

    public GameObject DailyBonusPage;

    public static Menu_BikeMaster instance;

    /// <summary>
    /// Start overwrites this with 20% of the screen height, so a 1080-pixel screen gives an offset
    /// of 216 for the Open tweens.
    /// </summary>
    private float moveValue = 150;

    public Text Coins;

    public static bool isAuthenticated = false;

    public static bool signInFromLB;
    public static bool signInFromAch;

    /// <summary>
    /// Starts with a 0 followed by 1s and is saved as the default when no daily-bonus data exists
    /// yet; the logs index it with DailyBonus.CurrentDay, so that index must be inside its length.
    /// </summary>
    private int[] day = { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

    void Awake()
    {
        instance = this;
        if (!PlayerPrefs.HasKey(StoreManager.SavedGameCoins))
        {
            PlayerPrefs.SetInt(StoreManager.SavedGameCoins, 0);
        }

        if (!PlayerPrefs.HasKey(StoreManager.DailyBonusData))
        {
            PlayerPrefsX.SetIntArray(StoreManager.DailyBonusData, day);
            Debug.Log("DayTemp False:=" + day[DailyBonus.CurrentDay]);
        }
        else
        {
            // Saved data replaces this default array completely.
            day = PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData);
            Debug.Log("DayTemp True:=" + day[DailyBonus.CurrentDay]);
        }

        if (!PlayerPrefs.HasKey(StoreManager.DailyBonusIndex))
        {
            PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, 0);
        }
    }

    void Start()
    {
        DailyBonusPage.SetActive(false);
        signInFromLB = false;
        signInFromAch = false;
        moveValue = Screen.height * .2f;
        changeSignInSkin();
        if (!BS_Menu.isFromNextscene)
            Close();
        // Asks for the daily-bonus check through Invoke rather than calling ShowDailyPage
        // directly.
        Invoke("ShowDailyPage", 0f);
    }

    void OnEnable()
    {
    }
    void OnDisable()
    {
    }


    void checkAuthentication()
    {
        // The marker key means automatic authentication is tried only once per install; after that
        // the user must sign in with SignInOrOut.
        if (!PlayerPrefs.HasKey("PlayingForFirstTime"))
        {
            PlayGamesServices.Instance.Call_GPAuthenticate();
            PlayerPrefs.SetInt("PlayingForFirstTime",1);
        }
    }

    public void GotoScene()
    {
        Application.LoadLevel("LevelEditor");
    }

    public void Close()
    {
        gameObject.SetActive(false);
        IsMultiPlayer = false;
    }

    public void Open(float delay = 0)
    {
        gameObject.SetActive(true);
        // Once four or more free-coin claims are recorded, the sixth entry is hidden, so
        // objectsType1 needs at least six elements.
        if (PlayerPrefs.GetInt(StoreManager.FreeCoinsCount) >= 4)
        {
            objectsType1[5].SetActive(false);
        }
        foreach (var item in objectsType1)
        {
            // Stopping any running tween first keeps repeated Open calls from stacking animations
            // on the same object.
            iTween.Stop(item);
            // MoveFrom places the object moveValue higher and animates it back down to its current
            // position over 2 seconds.
            iTween.MoveFrom(item, iTween.Hash("y", item.transform.position.y + moveValue, "time", 2, "delay", delay));
        }
        foreach (var item in objectsType2)
        {
            iTween.Stop(item);
            // Same as above, but these objects rise from below.
            iTween.MoveFrom(item, iTween.Hash("y", item.transform.position.y - moveValue, "time", 2, "delay", delay));
        }
        menuSet.SetActive(true);
        // Waits until the 2-second slide-in is over before trying authentication.
        Invoke("checkAuthentication", delay + 2f);
    }

    void ShowDailyPage()
    {
        if (DailyBonusTimer.CheckDailyCoins() > 0)
        {
            
            DailyBonusPage.SetActive(true);
            int savedIndex = PlayerPrefs.GetInt(StoreManager.DailyBonusIndex);
            // Each due bonus moves the saved index up by one; for example, a stored 2 becomes 3,
            // and slots 0 to 2 are zeroed below.
            savedIndex = savedIndex + 1;
            PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, savedIndex);

            // Zeroes the first savedIndex slots of the in-memory array, at most all of them.
            for (int i = 0; i < savedIndex && i < day.Length; i++)
            {
                day[i] = 0;
            }
        }
    }

    public void OpenLevelSelection()
    {
        Close();
        lvlSelection.Open();
    }

    public void OpenWorldSelection(bool isMultiPlayer)
    {
        Close();
        if (!isMultiPlayer)
        {
            selectWorldRef.Open();
        }
        else
        {
        }
    }

    public void OpenLogInPop()
    {
        // When already logged in, this goes straight to world selection in multiplayer mode and
        // closes the login popup if it is showing.
        if (FB.IsLoggedIn)
        {
            instance.OpenWorldSelection(true);

            if (loginScriptRef.gameObject.activeSelf)
            {
                loginScriptRef.Close();
            }
        }
        else
        {
            loginScriptRef.Open();

        }
    }


    public void OpenSettings()
    {
        Close();
        settingsRef.Open();
    }

    public bool isMenuOpen()
    {
        return gameObject.activeInHierarchy;
    }

    public void showAchivs()
    {
        GSConfig.ShowAchievements();
        if(!PlayGamesServices.Instance.IsSignedIn())
        {
            // Records that achievements were requested while signed out, so the next poll of
            // changeSignInSkin shows them again.
            signInFromAch = true;
        }
    }

    public void showLBs()
    {
        GSConfig.ShowLeaderBoard();
        if (!PlayGamesServices.Instance.IsSignedIn())
        {
            signInFromLB = true;
        }
    }


    void changeSignInSkin()
    {
        // Schedules itself again, so this check keeps running every 2.5 seconds.
        Invoke("changeSignInSkin", 2.5f);
        if (PlayGamesServices.Instance.IsSignedIn())
        {
            // Skin index 1 marks the signed-in state and index 0 the signed-out state, so each
            // skin array needs two entries.
            signInBtn.image.overrideSprite = gSignSkins[1];
            achevvvvvBtnImage.image.overrideSprite = AcheveSkin[1];
            LeaderBoardBtnImage.image.overrideSprite = LeaderSkin[1];
        }
        else
        {
            signInBtn.image.overrideSprite = gSignSkins[0];
            achevvvvvBtnImage.image.overrideSprite = AcheveSkin[0];
            LeaderBoardBtnImage.image.overrideSprite = LeaderSkin[0];
        }

        if (signInFromAch)
        {
            GSConfig.ShowAchievements();
        }

        if (signInFromLB)
        {
            GSConfig.ShowLeaderBoard();
        }

        // Clearing both flags means a deferred request is shown again at most once.
        signInFromAch = false;
        signInFromLB = false;

    }

    public void SignInOrOut()
    {
        PlayGamesServices.Instance.Call_GPAuthenticate();
    }

    public void MoreGames()
    {
        AdsManager.Instance.ShowMoreGames();
    }

    public void OpenUserLevels()
    {
        userLevelsScriptRef.Open();
        IsMultiPlayer = false;
    }
    public void ShowSavedGame()
    {
        Debug.Log("---savedgames click-----");
        GSConfig.ShowSavedGames();
    }

    public void ClickPlayButton()
    {
        BS_Menu.Obj.ShowWorlds();
        if (SoundManager.obj)
        {
            SoundManager.obj.Buttonclicksound();
        }
    }
}
