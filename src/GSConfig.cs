/*
 * Unlocks Google Play Games achievements from progress stored in PlayerPrefs, and routes
 * leaderboard and achievement screens through PlayGamesServices.Instance. CheckAchievments runs
 * three checks in a row: levels reached in the selected world, bikes unlocked, and stars earned in
 * that world. Each check compares a stored count against its threshold table and unlocks
 * achievements by index. The three checks use separate index ranges: 0–1, 2–5 and 6–9. Sign-in
 * state is kept in the static isSignG flag, which the two authentication handlers set.
 */
using System.Text;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class GSConfig : MonoBehaviour
{

    public static string LeaderBoardID = "LEADERBOARD_ID_PLACEHOLDER";
    public static string savedGameKey = "StuntManiaXtreme";
    public static string[] Achievements = new string[] { "ACHIEVEMENT_ID_PLACEHOLDER_01",
        "ACHIEVEMENT_ID_PLACEHOLDER_02",
        "ACHIEVEMENT_ID_PLACEHOLDER_03",
        "ACHIEVEMENT_ID_PLACEHOLDER_04",
        "ACHIEVEMENT_ID_PLACEHOLDER_05",
        "ACHIEVEMENT_ID_PLACEHOLDER_06",
        "ACHIEVEMENT_ID_PLACEHOLDER_07",
        "ACHIEVEMENT_ID_PLACEHOLDER_08",
        "ACHIEVEMENT_ID_PLACEHOLDER_09",
        "ACHIEVEMENT_ID_PLACEHOLDER_10",
        "ACHIEVEMENT_ID_PLACEHOLDER_11",
        "ACHIEVEMENT_ID_PLACEHOLDER_12",
        "ACHIEVEMENT_ID_PLACEHOLDER_13",
        "ACHIEVEMENT_ID_PLACEHOLDER_14",
        "ACHIEVEMENT_ID_PLACEHOLDER_15",
        "ACHIEVEMENT_ID_PLACEHOLDER_16",
        "ACHIEVEMENT_ID_PLACEHOLDER_17",
        "ACHIEVEMENT_ID_PLACEHOLDER_18",
        "ACHIEVEMENT_ID_PLACEHOLDER_19",
        "ACHIEVEMENT_ID_PLACEHOLDER_20"};



    private static GSConfig instance;

    public static  bool isSignG = false;

    public static int[] objCollectList = new int[18];

    public static int[] UnlockAchievementLevel = new int[] { 5,10,20,40,50,75,90,101,125,150};
    public static int[] UnlockAchievementPowerups = new int[] { 50, 75, 50, 5,75 };
    public static int[] UnlockAchievementUseBoosters = new int[] { 1,3, 4,1,4 };

    static int[] starlist = { 30, 50, 100, 150 };
    static int[] achievementBike = { 2,5,8,10 };
    static int[] achievementsLvls = { 3,10 };
    
    static int TotStar;
    
    void Awake()
    {
        instance = this;

    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnDisable()
    {

    }

    void authenticationSucceededEvent(string param)
    {
        isSignG = true;
    }
    void HandleAuthenticationFailedEvent(string param)
    {
        Debug.Log("Sign in failed GPG");
        isSignG = false;
    }


    /// <summary>
    /// Each check requests every achievement whose threshold is met, so calling this again repeats
    /// requests for achievements already unlocked.
    /// </summary>
    public static void CheckAchievments()
    {
        checkLevelsBasedAchievements();
        CheckBikeStatus();
        CheckStar();
    }

    static void CheckStar()
    {
        int starsTot = 0;

        // The stored string holds one digit per level, and selectedWorld is 1-based, hence the
        // minus one. An empty string totals zero and unlocks nothing, while a non-digit character
        // makes int.Parse throw.
        char[] stars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();

        for (int i = 0; i < stars.Length; i++)
        {
            starsTot += int.Parse(stars[i].ToString());
        }


        // Thresholds 30, 50, 100 and 150 map to indices 6 to 9; for example, 60 stars unlocks
        // indices 6 and 7.
        for (int i = 0; i < starlist.Length; i++)
        {
            if (starsTot >= starlist[i])
            {
                PlayGamesServices.Instance.UnlockAchievement(i + 6);
            }
        }
    }




    static void CheckBikeStatus()
    {
        for (int i = 0; i < achievementBike.Length; i++)
        {
            // A missing key counts as one bike. With 5 bikes unlocked, thresholds 2 and 5 pass,
            // unlocking indices 2 and 3.
            if (PlayerPrefManager.getIntVal(PlayerPrefManager.bikesUnlocked, 1) >= achievementBike[i])
            {
                PlayGamesServices.Instance.UnlockAchievement(i + 2);
            }
        }
    }

    static void Unfinishedachievements(int Achno)
    {
        PlayGamesServices.Instance.UnlockAchievement(Achno);
    }

    static void checkLevelsBasedAchievements()
    {
        for (int i = 0; i < achievementsLvls.Length; i++)
        {
            // A missing key counts as level 1, which is below both thresholds (3 and 10), so
            // nothing unlocks.
            if (PlayerPrefManager.getIntVal(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1], 1) >= achievementsLvls[ i])
            {
                PlayGamesServices.Instance.UnlockAchievement(i);
            }
        }
    }


    public static void PushLeaderBoardScore(long score)
    {
        PlayGamesServices.Instance.PushScoreToLeaderBoard(score, null);
    }

    public static void ShowAchievements()
    {
        // When not signed in, this call requests authentication instead and does not show the
        // achievements.
        if (PlayGamesServices.Instance.IsSignedIn())
            PlayGamesServices.Instance.ShowAcheivements();
        else
            PlayGamesServices.Instance.AuthenticateOrLogin(SignInEvent.None);
    }

    public static void ShowLeaderBoard()
    {
        if (PlayGamesServices.Instance.IsSignedIn())
            PlayGamesServices.Instance.ShowLeaderBoard(null);
        else
            PlayGamesServices.Instance.AuthenticateOrLogin(SignInEvent.None);
    }

    public static void ShowSavedGames()
    {
    }

    public static void SaveMyDataSavedGames()
    {
    }

}
