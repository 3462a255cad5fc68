/*
 * Runs the outcome of one play session. Level failure and level completion arrive as static events
 * raised through NotifyLevelFail and NotifyLevelComplete, and the instance subscribes to them
 * while it is enabled. A failure either offers a rewarded-video revive or goes straight to the
 * fail screen; it also lowers the level's score in the static levelscores table and counts the
 * fail. A completion adds that score to the saved total, unlocks the next level with a coin
 * reward, schedules ads, animates a three-line summary and may later open a rate or share popup.
 * The static isLevelCompleted flag is set by StopCamera and cleared in OnEnable, and it stops a
 * second outcome from running once one has been handled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it points at the most recently started controller; Ingameexit reaches
    /// the controller through it.
    /// </summary>
    public static GameController Instance;
    public bool revive;
    public Levelfail levelFailRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
    public SkipLevel_BM skipLvlRef;
	public RateUs_BM RateusReff;
	public Share_BM ShareusReff;
	public GameObject GameOver;
	public Text[] summaryTxts;

    /// <summary>
    /// Rebuilt in levelCompleted from the saved total plus this level's score, so it only reflects
    /// storage after a completion.
    /// </summary>
    public static int TotalScore = 0;

    public delegate void LevelFail();
    public static event LevelFail levelFailEvent;

    public delegate void LevelComplete();
    public static event LevelComplete levelCompleteEvent;


    public string Gamestatus = "Ingame";

	/// <summary>
	/// Per-level ceiling for levelscores; WantedLevelFail clamps each entry between half of this
	/// value and the full value.
	/// </summary>
	public static int[] fixedscores = new int[] {1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000,15500
};
	/// <summary>
	/// Current reward per level, indexed by LevelSelection_BikeMaster.SelectedLevel. Because it is
	/// static, reductions from failures last for the whole process and not just one scene load.
	/// </summary>
	public static int[] levelscores = new int[] { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000 ,15500};
    public static int starsCollected=0;
    /// <summary>
    /// Vector3.one means no checkpoint. levelFailed offers the revive popup only when this holds
    /// another value, and WantedLevelFail puts it back to Vector3.one.
    /// </summary>
    public static Vector3 savepoint= Vector3.one;
    public static int totalFails = 0;
    /// <summary>
    /// Reward text shown after a level: reset to "0" in Start, set to "2000" when a new level
    /// unlocks, and "1000" while a daily challenge is played.
    /// </summary>
    public static string WonedReward="0";

    public static bool isLevelCompleted=false;

    public GameObject WatchVideoPopup;

	/// <summary>
	/// Only the first entry is read, as the x offset of the completion effect in showLevelCompAnim.
	/// </summary>
	private float[] zpos = new float[] { 3f, 1.5f, 0, 3f, 1.5f, 0 };

    private int flips=0;

    private static Vector3 lcEffectsPos = Vector3.zero;

	public static int RateLevelNo;

    void Start()
    {
		BS_Menu.isNextLevelClicked = false;
		WonedReward = "0";
        // Other scripts call instance methods such as levelFailed through this reference, so Start
        // must run before they do.
        Instance = this;
        Gamestatus = "Ingame";
        AdsManager.Instance.SetStatus(ReachedPage.InGame, 0);
        PlayerPrefs.GetInt("revive",0);
    }

    void OnApplicationPause()
    {
        if (pauseScriptRef != null)
        {
            pauseScriptRef.Open();
        }
    }

    void OnEnable()
    {
        levelFailEvent += new LevelFail(levelFailed);
        levelCompleteEvent += new LevelComplete(levelCompleted);
        isLevelCompleted = false;

    }

    void OnDisable()
    {
        // A new delegate for the same method still removes the earlier subscription, because
        // delegates compare by target and method. Without this, a disabled controller would keep
        // receiving the static events.
        levelFailEvent -= new LevelFail(levelFailed);
        levelCompleteEvent -= new LevelComplete(levelCompleted);
    }

    /// <summary>
    /// A revive flag of 0 means the revive is still unused. With a checkpoint set, the popup is
    /// shown and the outcome waits on it; with no checkpoint, or after a revive has been used, the
    /// level fails at once.
    /// </summary>
    public void levelFailed()
    {
            if (PlayerPrefs.GetInt("revive") == 0)
            {
                if (savepoint != Vector3.one)
                {
                    WatchVideoPopup.SetActive(true);
                }

                else
                {
					WantedLevelFail();
                }
            }
            else
            {
                WantedLevelFail();
            }
        
    }

    /// <summary>
    /// Storing 1 makes the next failure skip the popup in levelFailed and go to WantedLevelFail,
    /// which sets the flag back to 0.
    /// </summary>
    public void WatchVideotoResume()
    {
        AdsManager.Instance.ShowRewardedVideo(RewardType.WatchToResume);
        PlayerPrefs.SetInt("revive", 1);
    }

    public void ResetLevel()
    {
        levelFailRef.levelFail_BMRef.Replay();
    }


    /// <summary>
    /// Shows the fail screen, plays the fail sounds, and lowers this level's reward by 100, clamped
    /// to at least half its fixed score. Example: level 0 starts at 1000; five fails bring it to
    /// 500, and a sixth gives 400, which is clamped back to 500.
    /// </summary>
    public void WantedLevelFail()
    {
        WatchVideoPopup.SetActive(false);
        PlayerPrefs.SetInt("revive", 0);
   
        Debug.Log("-- level failed " + LevelSelection_BikeMaster.SelectedLevel);
        if (levelFailRef)
        {
            levelFailRef.gameObject.SetActive(true);
        }
        savepoint = Vector3.one;
        //failed level sound
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, 0.5f);
            SoundManager.obj.stopBikeSound();
        }


        // Zero-delay Invoke runs failRunActions on a later frame rather than inside this call.
        Invoke("failRunActions", 0);
        levelscores[LevelSelection_BikeMaster.SelectedLevel] = levelscores[LevelSelection_BikeMaster.SelectedLevel] - 100;
        levelscores[LevelSelection_BikeMaster.SelectedLevel] = Mathf.Clamp(levelscores[LevelSelection_BikeMaster.SelectedLevel], fixedscores[LevelSelection_BikeMaster.SelectedLevel] / 2, fixedscores[LevelSelection_BikeMaster.SelectedLevel]);
        totalFails = totalFails + 1;
        // StarCount is lowered only while it is above 1, so this path never takes it below 1.
        if (LevelComplte_BikeMaster.StarCount > 1)
        {
            LevelComplte_BikeMaster.StarCount--;
        }
        // After fifteen failures the counter starts over from 0.
        if (totalFails >= 15)
        {
            totalFails = 0;
        }
    }

    void failRunActions()
    {
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay);
    }

    /// <summary>
    /// Fail outcome that marks the session handled through StopCamera, so later NotifyLevelFail or
    /// completion calls are ignored.
    /// </summary>
    public void LevelFailed()
    {
        if (isLevelCompleted)
        {
            return;
        }
		if (SoundManager.obj)
		{
			SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1);
		}
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip(0,0, " no char sound");
		}
		StopCamera();
		MultiPlayerFinish(false);
    }

    public void levelCompleted()
    {
        // Blocks a second completion, or a completion after a failure, in the same session.
        if (isLevelCompleted)
        {
            return;
        }
        
		if (SoundManager.obj)
		{
			SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1);
		}
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip(0,0, " no char sound");
		}
        StopCamera();

        // In multiplayer the method returns before any score, unlock or summary work.
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            MultiPlayerFinish(true);
            return;
        }

        Debug.Log("lvcompleted......" + LevelSelection_BikeMaster.SelectedLevel);
        // Example: SelectedLevel 2 with no failures gives 2000, which is added to the saved total
        // score.
        LvlScore = levelscores[LevelSelection_BikeMaster.SelectedLevel];
        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
        TotalScore = TotalScore + LvlScore;
        Debug.Log("ToatlScore ---------------" + TotalScore);
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);
		RunActionsLC();

	        // Opens the completion screen 1.5 seconds later, calling Open by name.
	        lvlCompleteScriptRef.Invoke("Open", 1.5f);
		UnlockNextLevel();

		StartCoroutine(showLevelCompAnim());


        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked));
        // Compared with the world-1 level count whatever world is selected; a match turns on the
        // GameOver object.
        if (LevelSelection_BikeMaster.SelectedLevel == CreateLevelButtons_BM.totalLevelsInGameW1)
        { 
            GameOver.SetActive(true);
        }
		DisplaySummary();

        if (!DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
            AchievementsUnlocker.instance.UnlockAchievement();
        }
        // Converts the played level into a global number for rate and share checks. Example: world
        // 2 with levelToLoad 3 gives 4 + 2*7 + 1 = 19. World 1, and any world outside 1 to 5,
        // keeps levelToLoad + 1.
        RateLevelNo = LevelsManager.levelToLoad + 1; // the level played
        switch (SelectWorld_BM.selectedWorld)
        {
            case 1:
                RateLevelNo = RateLevelNo;
                break;
            case 2:
                RateLevelNo = RateLevelNo + SelectWorld_BM.selectedWorld * 7+1;
                Debug.Log("RateLevelNo::::::::" + RateLevelNo + "......" + SelectWorld_BM.selectedWorld);
                break;
            case 3:
                RateLevelNo = RateLevelNo + SelectWorld_BM.selectedWorld * 10;
                break;
            case 4:
                RateLevelNo = RateLevelNo + SelectWorld_BM.selectedWorld * 11 + 1;
                break;
            case 5:
                RateLevelNo = RateLevelNo + SelectWorld_BM.selectedWorld * 12;
                break;

        }

		// The rate popup takes priority; the share popup is considered only when rate is not
		// offered.
		if (AdsManager.Instance.rateLevels.Contains(RateLevelNo) && !AdsManager.Instance.IsRated && PlayerPrefManager.getIntVal(PlayerPrefManager.rated, 0) == 0)
        {
            Invoke("OpenRateUsPopup", 2.5f);
        }
        else if (AdsManager.Instance.shareLevels.Contains(RateLevelNo))
        {
            Invoke("OpenShareUsPopup", 2f);
        }
    }

    /// <summary>
    /// The reached level is read from the world's key, which defaults to 1 if never saved. It
    /// advances only when the level just finished is the reached one, is below the world's total
    /// and is not a daily challenge. Example: world 1, saved 3, SelectedLevel 3, total 30 gives 4
    /// and 2000 coins, while replaying level 2 changes nothing. Worlds other than 1 and 2 read
    /// levelsUnlocked and write nothing back.
    /// </summary>
    public void UnlockNextLevel()
    {
        int LvlReached = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked);
        if(SelectWorld_BM.selectedWorld == 1)
        {
			CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW1;
		}
		else if(SelectWorld_BM.selectedWorld == 2)
		{
			LvlReached = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked);
			CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW2;
		}
        if (LvlReached == LevelSelection_BikeMaster.SelectedLevel && LvlReached < CreateLevelButtons_BM.totalLevelsInGame)
        {
			if (!DailyChallangePage_BM.isDailyChalLevelPlaying)
			{
				LvlReached = LvlReached + 1;
				WonedReward = 2000 + string.Empty;
				StoreManager.AddCoins(2000, false);
				Debug.Log("Total coins:====" + PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave));
			}
        }
        Debug.Log("lvl unlocked" + LvlReached);
		if (SelectWorld_BM.selectedWorld == 1)
		{
			PlayerPrefManager.setIntVal(PlayerPrefManager.levelsUnlocked, LvlReached);
		}
		else if (SelectWorld_BM.selectedWorld == 2)
		{
			PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, LvlReached);
		}
		Debug.Log("now ShowRate..");

        if (PlayerPrefs.GetString("rated") == "false")
        {
            MonoBehaviour.print("kiratm showing rating2");
        }

        else
        {
            MonoBehaviour.print("kira tm already rated..");
        }
        // A daily challenge overrides the reward text even though no coins are added here.
        if (DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
            WonedReward = "1000";
        }

    }


	/// <summary>
	/// Set in levelCompleted and read by DisplaySummary, which must run after it.
	/// </summary>
	private int LvlScore;

    void RunActionsLC()
    {
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay);
    }

    /// <summary>
    /// Starts three count-up tweens with delays of 0.5, 1.2 and 2 seconds. iTween calls
    /// yourScoreTween1 to yourScoreTween3 by name on each update, so renaming those methods
    /// silently stops the text updates.
    /// </summary>
    void DisplaySummary()
    {
        int showScore1 = Mathf.Abs(LvlScore);

        // Integer Random.Range excludes the maximum, so this shows a value from 50 to 499.
        int showScore2 = UnityEngine.Random.Range(50, 500);

        int showScore3 = Mathf.Abs(PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0));

		iTween.ValueTo(gameObject, iTween.Hash("from", 0, 
        "to", showScore1, 
        "time", 2f, 
        "onupdatetarget", gameObject, 
        "onupdate", "yourScoreTween1", 
        "easetype", iTween.EaseType.linear,
            "delay", 0.5f));

        iTween.ValueTo(gameObject, iTween.Hash("from", 0, 
        "to", showScore2, 
        "time", 2f, 
        "onupdatetarget", gameObject, 
        "onupdate", "yourScoreTween2", 
        "easetype", iTween.EaseType.linear,
            "delay", 1.2f));

        iTween.ValueTo(gameObject, iTween.Hash("from", 0, 
        "to", showScore3, 
        "time", 2f, 
        "onupdatetarget", gameObject, 
        "onupdate", "yourScoreTween3", 
        "easetype", iTween.EaseType.linear,
            "delay", 2f));
        // Applied after the tweens are set up, so the clamp to 0 to 100090 does not change the
        // displayed total, which was read from storage.
        TotalScore = Mathf.Abs(Mathf.Clamp(TotalScore, 0, 100090));
    }

    void yourScoreTween1(int score)
    {
        summaryTxts[0].text = score.ToString();
    }

    void yourScoreTween2(int score)
    {
        summaryTxts[1].text = score.ToString();
    }

    void yourScoreTween3(int score)
    {
        summaryTxts[2].text = score.ToString();
    }

    /// <summary>
    /// Sets only the shared outcome flag that the guards in this class check.
    /// </summary>
    void StopCamera()
    {
        isLevelCompleted = true;
    }

    /// <summary>
    /// Ignored once an outcome has been handled in this session.
    /// </summary>
    public static void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail..");
        if (!isLevelCompleted)
        {
            levelFailEvent();
        }
    }

    /// <summary>
    /// The position is stored before the event is raised, so showLevelCompAnim, started from
    /// levelCompleted, places the effect there.
    /// </summary>
    public static void NotifyLevelComplete(Vector3 position)
    {
        lcEffectsPos = position;
        Debug.Log("pos to celebrate");
        levelCompleteEvent();
    }

    IEnumerator showLevelCompAnim()
    {
        GameObject eff = Instantiate(GameEffectsControler.instance.particleSystems[0]);
        // With zpos[0] equal to 3, the effect lands at the completion position plus (-3, 3, 0).
        eff.transform.position = lcEffectsPos- new Vector3(zpos[0],-3,0);
		// The loop only waits three times 0.5 seconds after spawning; nothing follows the waits.
		for (int i = 0; i < 3; i++)
		{
			yield return new WaitForSeconds(0.5f);
		}
    }

   
   

   
    public void moreGames()
    {
		Gamestatus = "Moregames";
        AdsManager.Instance.ShowMoreGames();
    }

    /// <summary>
    /// Clears the fail counter so a new visit starts from zero.
    /// </summary>
    public void GoHome()
    {
        loading.LoadTheLevel("MainMenu");
        totalFails = 0;
    }


    public void MultiPlayerFinish(bool isWin)
    { 
		
	}

	/// <summary>
	/// Invoked by name from levelCompleted, so the method name must stay as is.
	/// </summary>
	public void OpenRateUsPopup()
	{
		RateusReff.Open("Rate to support");
	}

	public void OpenShareUsPopup()
    {
		ShareusReff.Open();
    }
}
