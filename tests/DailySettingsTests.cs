/*
 * Drives the game from the Splash scene and checks its daily bonus pages, daily challenge, mute
 * and language settings, rate, share, promo and more-games answers, win-time prompts, achievements
 * and sign-in screens. Each test seeds any prefs it needs, calls Menu, sends command strings
 * through Do, then asserts on coins, prefs, active objects, shown texts and the log. A day passes
 * when DayBack moves a saved time string one day earlier, so the next check of that time sees a
 * new day.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailySettingsTests : GameTest
{
	/// <summary>
	/// Tests that seed prefs do so before calling this, so the values are in place when Splash
	/// starts.
	/// </summary>
	void Menu() { Start("Splash"); Do("wait 3"); }

	/// <summary>
	/// Unset coins read as 5000, the balance the first test starts from: one 500 claim gives 5500.
	/// </summary>
	static int Coins() { return PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave, 5000); }
	static bool Active(string name) { return Find(name).activeSelf; }
	static string Text(string name) { return Get<Text>(name).text; }
	// What turning the saved time back a day in the prefs file does.
	static void DayBack(string key) { PlayerPrefs.SetString(key, DateTime.Parse(PlayerPrefs.GetString(key)).AddDays(-1).ToString()); }

	[Fact]
	public void DailyBonusPagePays500OnceADayAndClosesWhenItsTweenEnds()
	{
		Menu();
		Assert.True(Active("DailyBonusPage"));
		// Claiming twice in one go checks that the bonus pays once: 5000 + 500 = 5500, not 6000.
		Do("send DailyBonusPage ClaimTheBonus", "send DailyBonusPage ClaimTheBonus");
		Assert.Equal(5500, Coins());
		Assert.Equal("You won $500", Text("RewardMoneyText"));
		Assert.Contains("[push] reminder notification scheduled", Log.ToString());
		// By 3 s the page's closing tween has ended, leaving the page inactive.
		Do("wait 3");
		Assert.False(Active("DailyBonusPage"));
		Do("scene MainMenu", "wait 1");
		Assert.False(Active("DailyBonusPage"));
		// Rewinding the saved claim time makes the next menu load see a new day.
		DayBack("DailyCoins");
		Do("scene MainMenu", "wait 1");
		Assert.True(Active("DailyBonusPage"));
		Do("send DailyBonusPage ClaimTheBonus");
		Assert.Equal(6000, Coins());
		Assert.Equal(2, PlayerPrefs.GetInt("DayKey"));
		PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, 30); // a month of days shown
		DayBack("DailyCoins");
		// Starting from 30, one more day gives 31, so the shown-days index is not wrapped at a
		// month.
		Do("scene MainMenu", "wait 1");
		Assert.Equal(31, PlayerPrefs.GetInt(StoreManager.DailyBonusIndex));
		Assert.DoesNotContain("Exception", Log.ToString());
	}

	[Fact]
	public void EightDayBonusPaysTheDaysAmountOnceAndTicksTheDay()
	{
		Menu();
		int start = Coins();
		Do("send DailyBonus_BM Open", "send DailyBonus_BM ClaimBonus", "send DailyBonus_BM ClaimBonus");
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("th-TH"); // the device's locale changes
		// The culture is put back in finally, so DayBack and later tests read and write times in
		// the usual culture; the claim made under th-TH must still see the same day and pay
		// nothing.
		try { Do("send DailyBonus_BM ClaimBonus"); } finally { CultureInfo.CurrentCulture = culture; }
		Assert.Equal(start + 1000, Coins());
		Assert.True(Find("Day1").transform.Find("tick").gameObject.activeSelf);
		Do("wait 0.6");
		Assert.False(Active("DailyBonus_BM"));
		DayBack("RCcoins");
		Do("scene MainMenu", "send DailyBonus_BM Open", "wait 1");
		// After a day back, the next day, Day2, is white and the claimed Day1 grey.
		Assert.Equal(Color.white, Get<Image>("Day2").color);
		Assert.Equal(Color.grey, Get<Image>("Day1").color);
		Do("send DailyBonus_BM ClaimBonus");
		// Day two pays 2000 on top of day one's 1000: start + 3000.
		Assert.Equal(start + 3000, Coins());
		Assert.True(Find("Day2").transform.Find("tick").gameObject.activeSelf);
	}

	[Fact]
	public void EightDayBonusFollowsItsTableThenStops()
	{
		Menu();
		int[] paid = new int[9];
		for (int day = 0; day < 9; day++)
		{
			int before = Coins();
			// Day 0 claims on the fresh save; each later pass first rewinds RCcoins so its claim
			// counts as a new day.
			if (day > 0) DayBack("RCcoins");
			Do("send DailyBonus_BM ClaimBonus");
			paid[day] = Coins() - before;
		}
		// Eight days of the table, 25500 in all, then the ninth claim pays 0.
		Assert.Equal(new[] { 1000, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 0 }, paid);
	}

	[Fact]
	public void DailyChallengePlaysAWorldOneLevelThenWaitsADay()
	{
		Menu();
		Do("send DailyChallangePage_BM Open", "wait 1");
		Assert.True(Active("YesPop"));
		Assert.False(Active("NoPop"));
		int level = LevelSelection_BikeMaster.SelectedLevel;
		Assert.InRange(level, 5, 13);
		Do("send DailyChallangePage_BM OpenUpgrade", "wait 1");
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Equal(1, SelectWorld_BM.selectedWorld);
		// levelToLoad is one below SelectedLevel: SelectedLevel 7 loads index 6 in world 1.
		Assert.Equal(level - 1, LevelsManager.levelToLoad);
		Assert.True(DailyChallangePage_BM.isDailyChalLevelPlaying);
		int coins = Coins();
		Do("wait 2", "send GameController levelCompleted", "wait 3");
		Assert.Equal(coins + 2000, Coins()); // the screen's 1000 and the challenge's 1000
		// Winning clears the playing flag, and a challenge win reports no achievement.
		Assert.False(DailyChallangePage_BM.isDailyChalLevelPlaying);
		Assert.DoesNotContain("Social: achievement", Log.ToString());
		Do("scene MainMenu", "send DailyChallangePage_BM Open", "wait 1");
		Assert.True(Active("NoPop"));
		// The wait runs a full day from the saved time: under a minute after the win the countdown
		// still reads 23:59 and some seconds.
		Assert.StartsWith("23:59:", Text("timeTxt"));
		DayBack(PlayerPrefManager.dailyCTime);
		Do("send DailyChallangePage_BM OpenMenu", "send DailyChallangePage_BM Open", "wait 1");
		Assert.True(Active("YesPop"));
		Do("send DailyChallangePage_BM OpenMenu", "send DailyChallangePage_BM Open", "wait 1"); // only looked at, not played
		Assert.True(Active("YesPop"));
	}

	[Fact]
	public void MuteTogglesSwitchSourcesAndSkinsAndANewSceneKeepsThem()
	{
		Menu();
		Do("send Menu_BikeMaster OpenSettings", "wait 0.5", "send MuteMusic OnClick");
		// 1 in the Music pref means music muted; the button then shows its muteTex sprite.
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(SoundManager.obj.MUSICSOURCE[0].mute);
		Assert.Same(Get<MuteMusic>("MuteMusic").muteTex, Get<Image>("MuteMusic").overrideSprite);
		Do("send MuteSounds OnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		// Right after the click the sound source is disabled; after a scene load it is enabled but
		// muted instead, as checked below.
		Assert.False(SoundManager.obj.SOURCE2.enabled);
		Do("scene MainMenu", "wait 1");
		Assert.True(SoundManager.ismutesound);
		Assert.True(SoundManager.obj.SOURCE2.mute);
		Assert.True(SoundManager.obj.MUSICSOURCE[0].mute);
		Do("send Menu_BikeMaster OpenSettings", "wait 0.5");
		Assert.Same(Get<MuteSounds>("MuteSounds").muteTex, Get<Image>("MuteSounds").overrideSprite);
		Do("send MuteSounds OnClick", "send MuteMusic OnClick");
		Assert.False(SoundManager.obj.SOURCE2.mute);
		Assert.True(SoundManager.obj.MUSICSOURCE[0].isPlaying);
		// One music click mutes music and two sound clicks cancel out, so the two toggles stay
		// independent.
		Do("send MuteMusic OnClick", "send MuteSounds OnClick", "send MuteSounds OnClick");
		Assert.False(SoundManager.obj.SOURCE2.mute);
		Assert.True(SoundManager.obj.MUSICSOURCE[0].mute);
	}

	[Fact]
	public void ChosenLanguageUpdatesObserversAndKeyTextsAndIsKept()
	{
		Menu();
		Do("send Menu_BikeMaster OpenSettings", "wait 0.5");
		Assert.Equal("Settings", Text("SettingsTitle"));
		// Dropdown value 2 picks the language whose texts below are French; setting the value
		// calls its listeners.
		Do("send LanguageDropdown set_value 2", "wait 1");
		Assert.Equal("Jouer", Text("PlayLabel"));
		Assert.Equal("Jouer", Get<TextMesh>("PlayBoard").text);
		SpriteeObserver flag = Get<SpriteeObserver>("LanguageFlag");
		Assert.Same(flag.sourceSprites[2], flag.targetImg.sprite);
		Assert.Equal("Paramètres", Text("SettingsTitle"));
		Do("scene MainMenu", "wait 1");
		Assert.Equal("Jouer", Get<TextMesh>("PlayBoard").text);
		Assert.Equal(2, PlayerPrefs.GetInt(LanguageHandler.languageKey));
		Do("send BS_Menu GoUpgradePage 1", "wait 1");
		Assert.Equal("Disponible", Text("itemPriceTxt2"));
	}

	[Fact]
	public void RateAndSharePayTheirBonusOnceAndMoreGamesAndPromoAnswer()
	{
		Menu();
		int start = Coins();
		Do("send RateUs_BM Open Rate");
		Assert.Equal(AdsManager.Instance.rateMessage, Get<RateUs_BM>("RateUs_BM").dynmaicText.text);
		// Rating twice, with the popup reopened in between, pays 500 once and saves rated as 1.
		Do("send RateUs_BM RateUs", "send RateUs_BM Open Rate", "send RateUs_BM RateUs");
		Assert.Contains("OpenURL market://details?id=", Log.ToString());
		Assert.Equal(start + 500, Coins());
		Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.rated));
		Do("send Share_BM Open", "send Share_BM ShareUs", "wait 1");
		Assert.Contains("[device] share", Log.ToString());
		Assert.Equal(start + 500, Coins());
		Do("wait 1.5", "send Share_BM Open", "send Share_BM ShareUs", "wait 2.5");
		// After the longer waits exactly one 500 for sharing has arrived, although ShareUs was
		// sent twice.
		Assert.Equal(start + 1000, Coins());
		Do("send AdsManager ShowPromoPopup", "send AdsManager PromoCallback STUNT500", "send AdsManager PromoCallback NOPE");
		Assert.Contains("Promo code applied successfully", Log.ToString());
		Assert.Contains("Invalid code entered", Log.ToString());
		Do("send Menu_BikeMaster MoreGames", "send Y8_Moregames Moregames");
		// Split gives one more part than there are matches, so minus one counts the developer-page
		// URLs: one per more-games button.
		Assert.Equal(2, Log.ToString().Split("OpenURL https://play.google.com/store/apps/dev").Length - 1);
	}

	void PlayLevel(int world, int level)
	{
		// World 1 and level 1 use the bare names and others add a suffix, so world 3 level 5 sends
		// Selectingworld2D_3 and LoadLevel2_5; the level is then ridden and won, with waits for
		// each load.
		Do("send playBtn OnMouseDown", "send Selectingworld2D" + (world == 1 ? "" : "_" + world) + " Worldselect", "send LoadLevel2" + (level == 1 ? "" : "_" + level) + " Levelselect",
			"wait 1", "send DiscountPop_BM Close", "send Ride OnMouseDown", "wait 2", "send GameController levelCompleted", "wait 3");
	}

	[Fact]
	public void WinsOfferRateOnTheConfigsLevelsUntilRatedAlsoAfterAReplayAndShareOnItsLevels()
	{
		// Full star strings for the first two worlds and 5 in LevelsData[2] seed a save where
		// world 3 level 5 can be played.
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], "333333333333333");
		PlayerPrefs.SetString(StoreManager.LevelStarsData[1], "33333");
		PlayerPrefs.SetInt(StoreManager.LevelsData[2], 5);
		Menu();
		PlayLevel(3, 5); // level 35 across worlds
		Assert.True(Active("RateUs_BM"));
		Do("send RateUs_BM Close", "send LevelComplte_BikeMaster Replay", "wait 2", "send GameController levelCompleted", "wait 3");
		Assert.True(Active("RateUs_BM"));
		Do("send RateUs_BM RateUs", "send LevelComplte_BikeMaster Replay", "wait 2", "send GameController levelCompleted", "wait 3");
		Assert.False(Active("RateUs_BM"));
		Assert.False(Active("Share_BM"));
		Do("scene MainMenu", "wait 1");
		PlayLevel(1, 5);
		Assert.True(Active("Share_BM"));
	}

	[Fact]
	public void AWonLevelReportsTheLevelBikeAndStarThresholdsReached()
	{
		// Ten levels with three stars each give 30 stars, and six bikes are marked 1, so
		// thresholds 3 and 10 levels, 30 stars and 2 and 5 bikes are reached, but not 50 stars or
		// 8 bikes.
		PlayerPrefs.SetInt(StoreManager.LevelsData[0], 10);
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], "333333333300000");
		PlayerPrefsX.SetIntArray(PlayerPrefManager.bikesUnlocked, new[] { 1, 0, 0, 0, 0, 1, 1, 1, 1, 1 });
		Menu();
		PlayLevel(1, 2);
		string log = Log.ToString();
		foreach (string a in new[] { "levels_3", "levels_10", "bikes_2", "bikes_5", "stars_30" })
			Assert.Contains("Social: achievement achievement_" + a + " progress 100", log);
		Assert.DoesNotContain("achievement_bikes_8", log);
		Assert.DoesNotContain("achievement_stars_50", log);
	}

	[Fact]
	public void SignInSkinsLeaderboardAchievementsLoginAndProfile()
	{
		Menu();
		Assert.Contains("Social: signed in", Log.ToString());
		Do("wait 3");
		Menu_BikeMaster menu = Get<Menu_BikeMaster>("Menu_BikeMaster");
		// After the wait the sign-in button shows gSignSkins[1], the skin used once sign-in has
		// been logged.
		Assert.Same(menu.gSignSkins[1], menu.signInBtn.image.overrideSprite);
		Do("send Menu_BikeMaster SignInOrOut", "send Menu_BikeMaster showAchivs", "send Menu_BikeMaster showLBs");
		Assert.Contains("Social: achievements screen", Log.ToString());
		Assert.Contains("Social: leaderboard screen", Log.ToString());
		Do("send Menu_BikeMaster OpenLogInPop");
		Assert.True(Active("logInPage_BM"));
		Do("key Escape", "wait 0.1");
		Assert.False(Active("logInPage_BM"));
		Do("send GPlusButtonHandler Show", "send Profile_BM Open");
		Assert.Contains("[plus button] created for https://market.android.com/details?id=", Log.ToString());
		Assert.True(Active("Profile_BM"));
	}
}
