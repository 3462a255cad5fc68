/*
 * Walks the menu from the splash through the main menu, the daily bonus, the world ring and the
 * slider world pages, level selection and the garage, into the game. Tests seed stars, unlock
 * counts and coins in PlayerPrefs, then check which worlds and levels open, the star labels, the
 * values handed to the game scene and the back key's page order. Active here means active in the
 * hierarchy, so a page counts as shown only when its parents are too.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuFlowTests : GameTest
{
	static bool Active(string name) { return Find(name).activeInHierarchy; }

	// n stars saved across the worlds' stars strings, three a level.
	static void SaveStars(int n)
	{
		// Example: n = 50 gives world 1 fifteen '3's (45 stars) and world 2 "32" (5 stars); n = 20
		// gives "333333" + "2".
		for (int w = 0; w < 5; w++, n -= Math.Min(n, 45))
		{
			int k = Math.Min(n, 45);
			PlayerPrefs.SetString(StoreManager.LevelStarsData[w], new string('3', k / 3) + (k % 3 > 0 ? "" + k % 3 : ""));
		}
	}

	[Fact]
	public void MenuAdFromTheConfigShowsFirstAndItsClickOpensTheMarketThenTheMenu()
	{
		Start("Splash");
		// The private flag is set on the ads instance through reflection, so after 2 s the splash
		// shows the menu ad instead of moving on.
		typeof(ReadXML).GetField("showMenuAd", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(AdsManager.Instance, true);
		Do("wait 2");
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.True(Active("MenuAdHandler"));
		Do("send MenuAdHandler ClickOnAd", "wait 1");
		Assert.Contains("OpenURL " + AdsManager.Instance.menuAdMarketUrl, Log.ToString());
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuFirstRunWritesDataShowsIntroPanelsDailyPageSkinsAndCoinsThenPlayOpensWorlds()
	{
		// The preset coin total survives the first-run setup, which writes a saved-coins value of
		// 0, 30 daily-bonus entries and index 1.
		PlayerPrefs.SetInt(PlayerPrefManager.totalCoinsHave, 1234);
		Start("Splash");
		Do("wait 3");
		Menu_BikeMaster menu = Get<Menu_BikeMaster>("Menu_BikeMaster");
		Assert.Equal(0, PlayerPrefs.GetInt(StoreManager.SavedGameCoins, -1));
		Assert.Equal(30, PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData).Length);
		Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.DailyBonusIndex));
		Assert.True(menu.DailyBonusPage.activeSelf);
		Assert.True(menu.gameObject.activeSelf && menu.menuSet.activeSelf && Active("playBtn"));
		Assert.Same(menu.gSignSkins[1], menu.signInBtn.image.overrideSprite);
		Assert.Equal("1234", Get<CoinsStatus>("CoinsStatus").coinsTxt.text);
		Transform cam = Find("Main Camera").transform;
		// The camera is still moving to the menu position and arrives after 4 more seconds.
		Assert.NotEqual(Find("MenuPosi").transform.position, cam.position);
		Do("wait 4");
		Assert.Equal(Find("MenuPosi").transform.position, cam.position);

		Do("send Menu_BikeMaster ClickPlayButton");
		Assert.True(Active("All_Worlds") && Active("WolrdSelection"));
		Assert.False(menu.gameObject.activeSelf);
		Assert.Equal(Find("World_posi").transform.position, cam.position);
		Do("send Wrld_Back OnMouseDown");
		Assert.False(Active("All_Worlds") || Active("WolrdSelection"));
		Assert.True(menu.gameObject.activeSelf && Find("Menu_Set").activeSelf);
	}

	[Fact]
	public void DailyPageStaysClosedWhenNoBonusIsDue()
	{
		// A bonus time of now means none is due, so the page stays shut and the index stays 0.
		PlayerPrefs.SetString("DailyCoins", DateTime.Now.ToString());
		Start("MainMenu");
		Do("wait 1");
		Assert.False(Find("DailyBonusPage").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt(StoreManager.DailyBonusIndex));
	}

	[Fact]
	public void WorldsCountStarsUnlockBySumAndOnlyOpenWorldsShowTheirLevels()
	{
		// The 12-digit string is padded to 15 with zeros. 3·9 + 2 + 1 = 30 of 5·45 = 225 stars,
		// which opens world 2 but not world 3.
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], "333333333210");
		Start("MainMenu");
		Do("wait 1", "send playBtn OnMouseDown");
		Assert.Equal("333333333210000", PlayerPrefs.GetString(StoreManager.LevelStarsData[0]));
		Assert.Equal("30 / 225", Get<Text>("TotalStarCount").text);
		Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefManager.levels_Wa_Unlocked));
		Assert.Equal("30 / 45", Get<Selectingworld2D>("Selectingworld2D").starsCount.text);
		Assert.False(Get<Selectingworld2D>("Selectingworld2D_2").worldLock.activeSelf);
		Assert.True(Get<Selectingworld2D>("Selectingworld2D_3").worldLock.activeSelf);

		// Selecting locked world 3 leaves the selected world at 1 and opens no levels.
		Do("send Selectingworld2D_3 Worldselect");
		Assert.Equal(1, SelectWorld_BM.selectedWorld);
		Assert.False(Active("LevelSelection"));
		Do("send Selectingworld2D_2 Worldselect");
		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.True(Active("LevelSelection") && Active("All_Levels"));
		Assert.False(Active("WolrdSelection"));
	}

	[Theory]
	[InlineData(20, 10, 2)]
	[InlineData(50, 0, 3)]
	public void WorldsUnlockAt30_50_75_100StarsWithBoughtStars(int stars, int bought, int worlds)
	{
		SaveStars(stars);
		PlayerPrefs.SetInt(StoreManager.InAppStarCount, bought);
		Start("MainMenu");
		Do("wait 1", "send playBtn OnMouseDown");
		Assert.Equal(worlds, PlayerPrefs.GetInt(PlayerPrefManager.levels_Wa_Unlocked, 1));
		Assert.Equal(stars + bought + " / 225", Get<Text>("TotalStarCount").text);
		for (int w = 1; w <= 5; w++)
			Assert.Equal(w > worlds, Get<Selectingworld2D>(w == 1 ? "Selectingworld2D" : "Selectingworld2D_" + w).worldLock.activeSelf);
	}

	[Fact]
	public void RingShowsStarsAndLocksAndAnOpenLevelGoesToTheGarageAndLoadsInGame()
	{
		// 36 stars in world 1 open world 2. Its count of 3 and stars "32" give rings of 3, 2, 0,
		// 0, with levels 1–3 open and level 4 locked.
		SaveStars(36);
		PlayerPrefs.SetInt(StoreManager.LevelsData[1], 3);
		PlayerPrefs.SetString(StoreManager.LevelStarsData[1], "32");
		Start("MainMenu");
		Do("wait 1", "send playBtn OnMouseDown", "send Selectingworld2D_2 Worldselect");
		LoadLevel2[] l = Find("All_Levels").GetComponentsInChildren<LoadLevel2>();
		Assert.Equal(new[] { 3, 2, 0, 0 }, l.Take(4).Select(x => x.StarCount));
		Assert.True(l[0].Star3.activeSelf && l[1].Star2.activeSelf && !l[1].Star3.activeSelf && !l[2].Star1.activeSelf);
		Assert.Equal(new[] { false, false, false, true }, l.Take(4).Select(x => x.LevelLock.activeSelf));

		// Locked level 4 doesn't reach the garage; level 3 does, storing levelToLoad 2 and level
		// 3.
		Do("send LoadLevel2_4 Levelselect", "wait 1");
		Assert.False(Active("UpgradePage_BikeMaster"));
		Do("send LoadLevel2_3 Levelselect", "wait 1");
		Assert.True(Active("UpgradePage_BikeMaster"));
		Assert.Equal(2, LevelsManager.levelToLoad);
		Assert.Equal(3, LevelSelection_BikeMaster.SelectedLevel);
		Assert.Equal(3, GameController.RateLevelNo);
		Do("send Ride OnMouseDown", "wait 1");
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.Equal(2, LevelsManager.levelToLoad);
	}

	[Fact]
	public void SliderTilesLockPastTheWorldsUnlockedCountAndOnlyAnOpenFocusedTileGoesToTheGarage()
	{
		// Two open worlds lock the third tile. Three open levels leave the tiles 0, 0, 0 and lock
		// the fourth (1).
		PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 2);
		PlayerPrefs.SetInt(PlayerPrefManager.levelsUnlocked, 3);
		Start("MainMenu");
		Do("wait 1", "send Menu_BikeMaster OpenWorldSelection false");
		SelectWorld_BM page = Get<SelectWorld_BM>("SelectWorld_BM");
		Assert.Equal(new[] { false, false, true }, page.worldLocks.Take(3).Select(x => x.activeSelf));
		Do("send SelectWorld_BM SelectWorld 3");
		Assert.True(page.gameObject.activeSelf);
		Do("send SelectWorld_BM SelectWorld 1", "wait 1");
		Assert.False(page.gameObject.activeSelf);
		LevelButtonsCreator_BM row = Get<LevelButtonsCreator_BM>("LevelButtonsCreator_BM");
		Assert.Equal(Enumerable.Range(1, 15).Select(i => "" + i), row.lvlButtons.Select(b => b.lvlNumber.text));
		Assert.Equal(new[] { 0, 0, 0, 1 }, row.lvlButtons.Take(4).Select(b => b.isLock));
		Assert.Equal(3, LevelSelection_BikeMaster.SelectedLevel);
		Do("send LevelSelection_BikeMaster OpenWorldSelection", "send SelectWorld_BM SelectWorld 1", "wait 1"); // the row has moved to level 3
		// When reopened, the row sits focused on level 3 with tiles 5 units apart.
		Assert.Equal(Enumerable.Range(0, 15).Select(i => 5f * i), row.lvlButtons.Select(b => b.transform.localPosition.x));

		// Dragging left focuses level 4, which is locked, so the garage stays shut. Dragging right
		// focuses level 2, opening the garage with levelToLoad 1.
		Do("drag 800 300 550 300", "wait 1", "send LevelSelection_BikeMaster OpenUpgrade");
		Assert.Equal(4, LevelSelection_BikeMaster.SelectedLevel);
		Assert.False(Active("UpgradePage_BikeMaster"));
		Do("drag 400 300 900 300", "wait 1", "send LevelSelection_BikeMaster OpenUpgrade");
		Assert.True(Active("UpgradePage_BikeMaster"));
		Assert.Equal(1, LevelsManager.levelToLoad);
	}

	[Fact]
	public void BackKeyClosesTheNewestPageStepByStepToTheMenu()
	{
		Start("MainMenu");
		Do("wait 1", "send playBtn OnMouseDown", "send Selectingworld2D Worldselect", "send LoadLevel2 Levelselect", "wait 1");
		Assert.True(Active("UpgradePage_BikeMaster"));
		// Each Escape closes only the newest page: garage, then levels, then worlds, then back to
		// the menu.
		Do("key Escape");
		Assert.False(Active("UpgradePage_BikeMaster"));
		Assert.True(Active("LevelSelection") && Active("All_Levels"));
		Do("key Escape");
		Assert.False(Active("LevelSelection") || Active("All_Levels"));
		Assert.True(Active("WolrdSelection") && Active("All_Worlds"));
		Do("key Escape", "wait 1");
		Assert.False(Active("WolrdSelection") || Active("All_Worlds"));
		Assert.True(Active("Menu_BikeMaster"));

		// From the slider world page, a single Escape goes back to the menu.
		Do("send Menu_BikeMaster OpenWorldSelection false", "key Escape");
		Assert.False(Active("SelectWorld_BM"));
		Assert.True(Active("Menu_BikeMaster"));
	}
}
