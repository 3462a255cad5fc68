/*
 * Loads the in-game scene directly, after setting up what the menu and garage would have stored,
 * then plays it with triggers, collisions, clicks, keys and waits. The tests check save points,
 * stars, per-level scores and coin payouts, the fail, complete, pause and exit screens, the back
 * key, and the ads and analytics lines in the log. Level completion pays coins in two steps, one
 * at the finish and one when the complete screen appears after a delay.
 */
using UnityEngine;
using Xunit;

public class InGameTests : GameTest
{
	// What the menu and garage set before loading InGameNew (BS_Menu.GoUpgradePage, the first-run data).
	void Play(int world, int level, float seconds = 1)
	{
		// Levels are 1-based here but levelToLoad is zero-based: Play(2, 3) stores 2.
		SelectWorld_BM.selectedWorld = world;
		LevelsManager.levelToLoad = level - 1;
		LevelSelection_BikeMaster.SelectedLevel = GameController.RateLevelNo = level;
		// Each of the five worlds gets its LevelsData set to 1 and a 15-digit stars string, one
		// digit per level, all zero.
		for (int w = 0; w < 5; w++)
		{
			PlayerPrefs.SetInt(StoreManager.LevelsData[w], 1);
			PlayerPrefs.SetString(StoreManager.LevelStarsData[w], "000000000000000");
		}
		Start("InGameNew", seconds);
	}

	string Text() { return Log.ToString(); }

	[Fact]
	public void PlayingALevelLoadsItDressesTheBikeAndKeepsSavePointsAndStars()
	{
		BikeUpgrade.current_jacket = 3;
		// Music is set to 0, yet the scene's first music source is still expected to play.
		PlayerPrefs.SetInt("Music", 0);
		Play(2, 3);
		Assert.NotNull(Find("World2Level(Clone)"));
		Assert.Contains("answers event Level_18InGame", Text());
		Assert.Contains("[ads] admob interstitial requested", Text());
		RBike bike = Get<RBike>("RBike");
		Assert.Equal("jacket3", bike.anim_jacket.material.mainTexture.name);
		Assert.Equal(bike.transform, SmoothFollowCs.mee.player);
		Assert.True(SoundManager.obj.MUSICSOURCE[0].isPlaying);
		// A click on the left-lean control spins the bike with positive angular velocity.
		Do("click 136 108"); // LeftLean on the controls
		Assert.True(bike.GetComponent<Rigidbody2D>().angularVelocity > 0);
		Do("send RBike Addangularforce", "wait 2");
		Assert.Equal(1, Time.timeScale); // the push does not freeze the game

		// Two save points are passed: the light turns green, the save point is (50, 0, 0), and the
		// star is collected and removed.
		Do("trigger BikeTrigger BikeCollisionBody", "trigger BikeTrigger_2 BikeCollisionBody");
		Assert.Equal(Color.green, Get<BikeTrigger>("BikeTrigger").savePointLight2.color);
		Assert.Equal(new Vector3(50, 0, 0), GameController.savepoint);
		Assert.Equal(1, GameController.starsCollected);
		Assert.Null(Find("Star"));
	}

	[Fact]
	public void TrackObjectsActWhenTheBikeReachesThem()
	{
		Play(1, 1);
		// Each object acts once the bike touches its trigger: the lift rises to y ≈ 4, the path
		// rotates to 90°, and the angle object, the circle and the camera move on.
		Do("trigger Color_Lift coll_front_wheel", "trigger Color_Obj_Trigger coll_front_wheel",
			"trigger AngleRotateTrigger BikeCollisionBody", "trigger circleComponent1 BikeCollisionBody", "wait 2");
		Assert.Equal(4, Find("Color_Lift").transform.localPosition.y, 1);
		Assert.Equal(90, Find("ColorPath_Rotate").transform.localEulerAngles.z, 0);
		Assert.True(Find("AngleObject").transform.position.x > 43);
		Assert.True(Find("Circle").transform.position.x > 62);
		Assert.True(Find("RCamFollow").transform.position.y > 3.5f);

		// Hitting the ground must not throw. Hitting the bike launches it upward faster than 100.
		Do("collide Bikejump Ground", "wait 1", "collide Bikejump bike3d_col", "wait 1");
		Assert.DoesNotContain("NullReferenceException", Text()); // the ground has no body to push
		Assert.True(Find("bike3d_col").GetComponent<Rigidbody>().velocity.y > 100);
		// A second jump is started; its speed, sampled 1.5 s in, is still rising 1 s later, before
		// its 3 s run out.
		Do("wait 1", "collide Bikejump bike3d_col", "wait 1.5");
		float v = Find("bike3d_col").GetComponent<Rigidbody>().velocity.y;
		Do("wait 1"); // the second jump keeps its full 3 s
		Assert.True(Find("bike3d_col").GetComponent<Rigidbody>().velocity.y > v);

		// The lift is moved up 5 by hand. After the bike leaves the disabling zone, within 10.5 s
		// it is back where it started.
		Vector3 lift = Find("Lift").transform.position;
		Find("Lift").transform.position = lift + Vector3.up * 5;
		Do("leave Disablelift bike3d_col", "wait 10.5");
		Assert.Equal(lift, Find("Lift").transform.position);
	}

	[Fact]
	public void LevelCompletePaysUnlocksSavesStarsAndItsButtonsWork()
	{
		Play(1, 1);
		// Level 1 finish: score 1500 is saved and 5000 + 2000 = 7000 coins are paid at once. The
		// complete screen appears only after the wait, with a further 1000 (8000). The next level
		// opens (LevelsData 2) and 3 stars are saved in the first digit.
		Do("trigger LevelFinishTrigger BikeCollisionBody", "wait 1");
		Assert.False(Find("LevelComplte_BikeMaster").activeSelf);
		Assert.Equal(1500, PlayerPrefs.GetInt(PlayerPrefManager.totalScore));
		Assert.Equal(7000, StoreManager.GetCoins());
		Assert.NotNull(Find("particleSystems0(Clone)"));
		Do("wait 4");
		Assert.True(Find("LevelComplte_BikeMaster").activeSelf);
		Assert.Equal(8000, StoreManager.GetCoins());
		Assert.Equal(2, PlayerPrefs.GetInt(StoreManager.LevelsData[0]));
		Assert.Equal("300000000000000", PlayerPrefs.GetString(StoreManager.LevelStarsData[0]));
		Assert.Equal("1500", GameController.Instance.summaryTxts[2].text);

		// Free cash adds 500 (8500) via a rewarded video, not a skippable one; the unlock-all
		// purchase is refused.
		Do("send LevelComplte_BikeMaster FreeCash", "send LevelComplte_BikeMaster UnlockAllBikes");
		Assert.Equal("8500", Get<CoinsStatus>("CoinsStatus").coinsTxt.text);
		Assert.DoesNotContain("skippable video shown", Text()); // only the rewarded video plays
		Assert.Contains("did not go through", Text());
		// Going to the next level returns to the menu, opening on page 1.
		Do("send LevelComplte_BikeMaster NextLevel");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, AllMenuController_BikeMaster.startwithPage);
	}

	[Fact]
	public void AFailAfterASavePointOffersAVideoThatReplaysFromThere()
	{
		Play(1, 2);
		// A fail after a save point offers a video instead of the fail screen; watching it resumes
		// at (50, 0, 0).
		Do("trigger BikeTrigger BikeCollisionBody", "collide RCollisionTester Ground", "wait 1");
		Assert.True(Find("WatchVideoPopup").activeSelf);
		Assert.False(Find("Levelfail").activeSelf);
		Do("send GameController WatchVideotoResume", "wait 1");
		Assert.Equal(new Vector3(50, 0, 0), Find("Bike").transform.position);

		// A second fail no longer offers the video and clears the save point to Vector3.one.
		Do("collide RCollisionTester Ground", "wait 2");
		Assert.False(Find("WatchVideoPopup").activeSelf);
		Assert.True(Find("Levelfail").activeSelf && Find("LevelFail_BikeMaster").activeInHierarchy);
		Assert.Equal(1900, GameController.levelscores[2]);
		Assert.Equal(Vector3.one, GameController.savepoint);
		// Clicks hit fail-screen buttons by screen position; this one asks for product 10, which
		// is refused.
		Do("click 640 504");
		Assert.Contains("purchase of product 10 did not go through", Text());
		Do("click 640 216", "wait 0.1"); // Levelreplay
		Assert.False(Find("Levelfail").activeSelf);
		Assert.Equal(new Vector3(0, 0, 0), Find("Bike").transform.position);
	}

	[Fact]
	public void ABombFailsTheLevelAndTheFailScreensHomeGoesToTheMenu()
	{
		Play(1, 1);
		// The bomb destroys itself and fails the level; the click at 424, 216 goes home.
		Do("trigger BombShape coll_front_wheel", "wait 1");
		Assert.Null(Find("Bomb"));
		Assert.True(Find("Levelfail").activeSelf);
		Do("wait 1", "click 424 216", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingTheAppPausesAndTheExitPageFailsTheLevel()
	{
		Play(1, 1);
		Assert.Same(Get<SkipLevel_BM>("SkipLevel_BM"), GameController.Instance.skipLvlRef);
		// Pausing the app shows the pause page, hides the controls camera and freezes Time.time.
		// Escape undoes all of that and restores timeScale 1.
		Do("pause true");
		Assert.True(Find("Pause_BikeMaster").activeSelf && BikeUpgrade.IsGamePaused);
		Assert.False(Find("UICamera(Controls)(Clone)").activeSelf);
		float t = Time.time;
		Do("wait 1");
		Assert.Equal(t, Time.time);
		Do("key Escape");
		Assert.False(Find("Pause_BikeMaster").activeSelf || BikeUpgrade.IsGamePaused);
		Assert.Equal(1, Time.timeScale);

		// Showing the exit page stops time; going to the menu from it fails the level rather than
		// leaving the scene.
		Do("send Ingameexit SetActive true"); // the exit button shows the page
		Assert.Equal(0, Time.timeScale);
		Do("send Ingameexit GotoMenu", "wait 1");
		Assert.False(Find("Ingameexit").activeSelf);
		Assert.True(Find("Levelfail").activeSelf);
	}

	[Fact]
	public void BackKeyLeavesTheCompleteScreenAndTheFailScreenUnlessMoreGamesWasOpened()
	{
		Play(1, 1);
		// Once more games is opened from the fail screen, the first Escape stays in the level with
		// the status still failed; only the second leaves.
		Do("send GameController WantedLevelFail", "wait 1.1", "click 856 216", "key Escape");
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Equal("Levelfail", GameController.Instance.Gamestatus);
		Do("key Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Play(1, 1);
		// On the complete screen, a single Escape goes to the menu.
		Do("trigger LevelFinishTrigger BikeCollisionBody", "wait 2", "key Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TwoStarsShowTwoStarsAndKeepTheBetterSavedCount()
	{
		Play(1, 1);
		// Three stars are already saved. One fail drops this run to two stars, and the better
		// saved count is kept.
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], "300000000000000");
		Do("send GameController WantedLevelFail", "send LevelFail_BikeMaster Replay", "wait 0.5", // a fail costs a star
			"trigger LevelFinishTrigger BikeCollisionBody", "wait 2");
		LevelComplte_BikeMaster complete = Get<LevelComplte_BikeMaster>("LevelComplte_BikeMaster");
		Assert.True(complete.Lv_stars[0].activeSelf && complete.Lv_stars[1].activeSelf);
		Assert.False(complete.Lv_stars[2].activeSelf);
		Assert.Equal("300000000000000", PlayerPrefs.GetString(StoreManager.LevelStarsData[0]));
	}

	[Fact]
	public void EachFailTakes100FromTheLevelScoreDownToHalf()
	{
		Play(1, 1);
		// The second hit comes after the rider has fallen and is not counted: 1500 − 100 = 1400.
		// Ten more fails stop at 750, half of 1500, and that is the score saved at the finish.
		Do("collide RCollisionTester Ground", "collide RCollisionTester Ground", "wait 1");
		Assert.Equal(1400, GameController.levelscores[1]); // the fallen rider's second hit is no second fail
		for (int i = 0; i < 10; i++) Do("send GameController WantedLevelFail");
		Assert.Equal(750, GameController.levelscores[1]);
		Do("trigger LevelFinishTrigger BikeCollisionBody");
		Assert.Equal(750, PlayerPrefs.GetInt(PlayerPrefManager.totalScore));
	}

	[Fact]
	public void ReplayingAnUnlockedLevelPaysNoUnlockBonusAndEachWorldKeepsItsOwnCount()
	{
		Play(1, 1);
		// With 3 levels already open, finishing level 1 pays only 5000 + 1000 = 6000 and opens
		// nothing.
		PlayerPrefs.SetInt(PlayerPrefManager.levelsUnlocked, 3);
		Do("trigger LevelFinishTrigger BikeCollisionBody", "wait 2");
		Assert.Equal(6000, StoreManager.GetCoins());
		Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefManager.levelsUnlocked));

		// World 2 keeps its own count, which goes from 1 to 2 while world 1's stays at 3.
		PlayerPrefs.SetInt(PlayerPrefManager.levels_Wb_Unlocked, 1);
		Play(2, 1);
		Do("trigger LevelFinishTrigger BikeCollisionBody", "wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefManager.levels_Wb_Unlocked));
		Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefManager.levelsUnlocked));
	}

	[Fact]
	public void InterstitialsAlternateOnFailsAndStopOnceNoAdsIsBought()
	{
		Play(1, 1);
		// The first fail shows an interstitial, the second a skippable video. Once the no-ads key
		// holds "success", a completed level logs no ad lines.
		Do("send GameController WantedLevelFail", "wait 1.1");
		Assert.Contains("admob interstitial shown", Text());
		Assert.Contains("answers event Level_0_Fail", Text());
		Assert.DoesNotContain("skippable video shown", Text());
		Do("send LevelFail_BikeMaster Replay", "wait 0.5", "send GameController WantedLevelFail", "wait 1.1");
		Assert.Contains("skippable video shown", Text());

		Log.GetStringBuilder().Clear();
		PlayerPrefs.SetString("NoAdsRequired", "success");
		Do("send LevelFail_BikeMaster Replay", "wait 0.5", "trigger LevelFinishTrigger BikeCollisionBody", "wait 2");
		Assert.Contains("event LevelComplete", Text());
		Assert.DoesNotContain("[ads]", Text());
	}
}
