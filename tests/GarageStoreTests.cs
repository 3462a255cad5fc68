/*
 * Drives the garage, the coin store, the discount popup and the coin labels through the host's
 * text commands, always starting from the main menu reached via the splash. Each test seeds
 * PlayerPrefs before opening a page and then reads back labels, active flags, saved prefs and the
 * log. In the unlock arrays read and written here, a 0 marks an unlocked item and a 1 a locked
 * one, as the purchase and video tests show. Coin checks assume a starting balance of 5000 when no
 * coin total has been saved.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageStoreTests : GameTest
{
	/// <summary>
	/// The splash needs about 3 seconds before the main menu is up; every test here waits for it.
	/// </summary>
	void Menu() { Start("Splash"); Do("wait 3"); }

	/// <summary>
	/// The discount popup can open on a garage visit (see the popup test), so it is closed here to
	/// keep it from covering the garage.
	/// </summary>
	void OpenGarage(int level = 3)
	{
		Do("send BS_Menu GoUpgradePage " + level, "wait 1", "send DiscountPop_BM Close");
	}

	static string Text(string name) { return Get<Text>(name).text; }
	static bool Active(string name) { return Find(name).activeSelf; }

	[Fact]
	public void GarageShowsLastShownBikeAndPlayOnOpenItemLoadsTheLevel()
	{
		Menu();
		PlayerPrefs.SetInt(StoreManager.LatestBikeShow, 2);
		// Index 1 is 0, so bike 2 is owned; it is shown first because LatestBikeShow is 2.
		PlayerPrefsX.SetIntArray(PlayerPrefManager.bikesUnlocked, new[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
		OpenGarage(3);
		Assert.Equal("Street", Text("_NameTxt"));
		Assert.Equal("Available", Text("itemPriceTxt2"));
		Assert.Equal("bike2", Get<BikeUpgrade_Menu>("BikeUpgrade_Menu").bikeBody.material.mainTexture.name);
		Assert.Equal("jacket1", Get<RBike_Upgrade>("RBike_Upgrade").anim_jacket.material.mainTexture.name);
		// Next moves one bike on, to bike 3, which is locked and priced, so the buy button
		// appears.
		Do("send Next_Bike OnMouseDown", "wait 2.5");
		Assert.Equal("20000", Text("itemPriceTxt"));
		Assert.True(Active("BuyButtonOnBike"));
		// Riding bike 2 at level 3 loads the game with levelToLoad 2 (zero-based) and current_bike
		// 2.
		Do("send Prev_Bike OnMouseDown", "wait 2.5", "send Ride OnMouseDown");
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Equal(2, LevelsManager.levelToLoad);
		Assert.Equal(2, BikeUpgrade.current_bike);
	}

	[Fact]
	public void NextAndPrevStopAtTheEndsOfTheList()
	{
		Menu();
		OpenGarage();
		Do("wait 1");
		// The first bike has no previous one, so Prev is hidden.
		Assert.False(Active("Prev_Bike"));
		// Reopening with LatestBikeShow 9 and stepping once reaches the tenth and last bike, where
		// Next hides.
		PlayerPrefs.SetInt(StoreManager.LatestBikeShow, 9);
		Do("send UpgradePage_BikeMaster OpenLvlSelection");
		OpenGarage();
		Do("send Next_Bike OnMouseDown", "wait 2.5");
		Assert.Equal("Blizz Ride", Text("_NameTxt"));
		Assert.False(Active("Next_Bike"));
		Assert.True(Active("Prev_Bike"));
	}

	[Fact]
	public void ChosenJerseyAndPantsAreHandedToTheModelAndForPlay()
	{
		Menu();
		// Jersey 3 (index 2) and pants 2 (index 1) are set to 0, so both can be chosen.
		PlayerPrefsX.SetIntArray(PlayerPrefManager.shirtsUnlocked, new[] { 1, 1, 0, 1, 1, 1, 1, 1, 1, 1 });
		PlayerPrefsX.SetIntArray(PlayerPrefManager.pantsUnlocked, new[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
		OpenGarage();
		Do("send UpgradeController_BM SelectCategory Jersey", "send UpgradeController_BM chooseItem 3");
		Assert.Equal("jacket3", Get<RBike_Upgrade>("RBike_Upgrade").anim_jacket.material.mainTexture.name);
		Assert.Equal(3, BikeUpgrade.current_jacket);
		// Choosing clothes leaves the selected bike unchanged.
		Assert.Equal(1, BikeUpgrade.current_bike);
		Do("send UpgradeController_BM SelectCategory Pants", "send UpgradeController_BM chooseItem 2");
		Assert.Equal("pant2", Get<RBike_Upgrade>("RBike_Upgrade").anim_pant.material.mainTexture.name);
		Assert.Equal(2, BikeUpgrade.current_pant);
	}

	[Fact]
	public void PlayOnLockedItemBuysWithEnoughCoinsElseOpensStore()
	{
		Menu();
		OpenGarage();
		// From bike 1, Next reaches bike 2. With the default 5000 coins it can't be bought, so the
		// store opens, no coins are spent and no unlock array is written.
		Do("send Next_Bike OnMouseDown", "wait 2.5", "send Ride OnMouseDown");
		Assert.True(Active("StorePage_BM"));
		Assert.Equal(5000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave, 5000));
		Assert.False(PlayerPrefs.HasKey(PlayerPrefManager.bikesUnlocked));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Do("send StorePage_BM Close");
		// 5000 + 15000 = 20000 before the buy; 5000 left after it, shown on the garage label, with
		// bike 2 marked owned and remembered as the last one shown.
		StoreManager.AddCoins(15000, false);
		Do("send Ride OnMouseDown");
		Assert.Equal(5000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal("5000", Get<CoinsStatus>("CoinsStatus2").coinsTxt.text);
		Assert.Equal(new[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 }, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked));
		Assert.Equal(2, PlayerPrefs.GetInt(StoreManager.LatestBikeShow));
		Assert.Equal("Available", Text("itemPriceTxt2"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BikesFourAndSevenUnlockByRewardedVideos()
	{
		Menu();
		OpenGarage();
		Do("send UpgradeController_BM chooseItem 4");
		// Bike 4 counts rewarded videos in the thirdBike pref. One video takes it from 0 to 1 and
		// the label from 10 to 9 remaining.
		Assert.Equal("Watch10 to unlock", Text("itemPriceTxt2"));
		Do("send Ride OnMouseDown", "wait 0.5");
		Assert.Contains("rewarded video watched to the end", Log.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.thirdBike));
		Assert.Equal("Watch9 to unlock", Text("itemPriceTxt2"));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// With the count preset to 9, the next video is the tenth: index 3 turns 0 without
		// touching coins.
		PlayerPrefs.SetInt(StoreManager.thirdBike, 9);
		Do("send Ride OnMouseDown", "wait 0.5");
		Assert.Equal(0, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked)[3]);
		Assert.Equal(4, PlayerPrefs.GetInt(StoreManager.LatestBikeShow));
		Assert.Equal(5000, StoreManager.GetCoins());

		// Bike 7 uses ninthBike. 23 becomes 24 after one video, leaving one to go; the next video
		// unlocks index 6.
		PlayerPrefs.SetInt(StoreManager.ninthBike, 23);
		Do("send UpgradeController_BM chooseItem 7", "send Ride OnMouseDown", "wait 0.5");
		Assert.Equal("Watch1 to unlock", Text("itemPriceTxt2"));
		Do("send Ride OnMouseDown", "wait 0.5");
		Assert.Equal(0, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked)[6]);
	}

	[Fact]
	public void DiscountPopupOpensOnFirstAndEveryThirdVisitUntilAllBikesUnlocked()
	{
		Menu();
		// The popup is expected on visits 1 and 4. Visit 7 would be its turn, but setting
		// bikesAlreadyUnlocked beforehand suppresses it.
		bool[] shown = new bool[7];
		for (int i = 0; i < 7; i++)
		{
			if (i == 6) PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
			Do("send BS_Menu GoUpgradePage 3", "wait 1");
			shown[i] = Active("DiscountPop_BM");
			Do("send DiscountPop_BM Close", "send UpgradePage_BikeMaster OpenLvlSelection");
		}
		Assert.Equal(new[] { true, false, false, true, false, false, false }, shown);
		// Without TestPaid, buying from the popup is refused and only logged.
		Do("send DiscountPop_BM Open", "send DiscountPop_BM BuyIt");
		Assert.Contains("purchase of product 12 did not go through", Log.ToString());
	}

	[Fact]
	public void StorePagesOffersAndRefusedPurchases()
	{
		Menu();
		// A price string stored under this key is shown as the label of the second store item.
		PlayerPrefs.SetString("coins_pack_2", "$1.99");
		Do("send StorePage_BM Open", "wait 0.5");
		Assert.Equal("Buy", Text("itemsTxt0"));
		Assert.Equal("$1.99", Text("itemsTxt1"));
		Assert.False(Active("prvNxtBtns0"));
		// Two forward moves reach the unlock-all page in its levels form; one more reaches the
		// last page, where the next button hides. Two back moves show its bikes form.
		Do("send StorePage_BM MoveStorePageF", "send StorePage_BM MoveStorePageF", "wait 1.5");
		Assert.True(Active("UnLockAllLevelsAndBikesPage"));
		Assert.Equal("Unlock All Levels", Text("UnlockAllBikesText"));
		Do("send StorePage_BM MoveStorePageF");
		Assert.False(Active("prvNxtBtns1"));
		Do("send StorePage_BM MoveStorePageB", "send StorePage_BM MoveStorePageB", "wait 1.5");
		Assert.Equal("Unlock All Bikes", Text("UnlockAllBikesText"));
		// A refused purchase closes the page and changes no prefs; the label still shows the 5000
		// default.
		Do("send StorePage_BM PurchaseAllLeveslAndBike", "send StorePage_BM BuyItem 0");
		Assert.False(Active("UnLockAllLevelsAndBikesPage"));
		Assert.Contains("purchase of product 11 did not go through", Log.ToString());
		Assert.Equal("5000", Get<CoinsStatus>("CoinsStatus3").coinsTxt.text);
		Assert.False(PlayerPrefs.HasKey(PlayerPrefManager.totalCoinsHave));
		Assert.False(PlayerPrefs.HasKey(PlayerPrefManager.bikesAlreadyUnlocked));
		Assert.False(PlayerPrefs.HasKey("NoAdsRequired"));
		// Moving forward past the end keeps the next button hidden; gotoPage 0 jumps straight
		// back.
		Do("send StorePage_BM MoveStorePageF", "send StorePage_BM MoveStorePageF", "send StorePage_BM MoveStorePageF");
		Assert.False(Active("prvNxtBtns1"));
		Do("send StorePage_BM gotoPage 0");
		Assert.False(Active("prvNxtBtns0"));
		Assert.True(Active("prvNxtBtns1"));
	}

	[Fact]
	public void PaidPurchasesGrantCoinsStarsLevelsBikesAndNoAds()
	{
		Menu();
		// TestPaid makes purchases succeed. Item 0 gives 5000 + 3000 = 8000 and sets the no-ads
		// key; item 5 then brings the total to 69000.
		Purchaser.TestPaid = true;
		Do("send StorePage_BM Open", "send StorePage_BM BuyItem 0");
		Assert.Equal(8000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal("8000", Get<CoinsStatus>("CoinsStatus3").coinsTxt.text);
		Assert.True(PlayerPrefs.HasKey("NoAdsRequired"));
		Do("send StorePage_BM BuyItem 5");
		Assert.Equal(69000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Do("send StorePage_BM BuyItem 7");
		Assert.Equal(35, PlayerPrefs.GetInt(StoreManager.InAppStarCount));
		// Item 10 opens all 15 levels of world 5 and all 5 worlds.
		Do("send StorePage_BM BuyItem 10");
		Assert.Equal(15, PlayerPrefs.GetInt(StoreManager.LevelsData[4]));
		Assert.Equal(5, PlayerPrefs.GetInt(PlayerPrefManager.levels_Wa_Unlocked));
		Assert.True(PlayerPrefs.HasKey(StoreManager.AllLevelsUnlocked));
		// The popup purchase sets every bike entry to 0, which IsAllBikesUnlocked reports as all
		// owned.
		Do("send DiscountPop_BM BuyIt");
		Assert.Equal(new int[10], PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked));
		Assert.True(UpgradeController_BM.IsAllBikesUnlocked());
	}

	[Fact]
	public void CoinsPersistAndEveryEnabledLabelFollows()
	{
		Menu();
		OpenGarage();
		// 5000 + 700 = 5700, then − 200 = 5500. The menu and garage labels follow at once; the
		// store label shows it when the store opens.
		StoreManager.AddCoins(700, false);
		Assert.Equal(5700, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal("5700", Get<CoinsStatus>("CoinsStatus").coinsTxt.text);
		Assert.Equal("5700", Get<CoinsStatus>("CoinsStatus2").coinsTxt.text);
		StoreManager.DeductCoins(200);
		Assert.Equal(5500, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal("5500", Get<CoinsStatus>("CoinsStatus").coinsTxt.text);
		Do("send StorePage_BM Open");
		Assert.Equal("5500", Get<CoinsStatus>("CoinsStatus3").coinsTxt.text);
	}

	[Fact]
	public void BonusCoinsAddToTheStartingBalance()
	{
		Menu();
		// The share callback grants 500 on top of the 5000 start.
		Do("send AdsManager ShareCallback");
		Assert.Equal(5500, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal("5500", Get<CoinsStatus>("CoinsStatus").coinsTxt.text);
	}
}
