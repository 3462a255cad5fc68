/*
 * Tests for the older menu scenes that drive the game through the GameTest helpers: Start opens a
 * scene, Do plays scripted commands such as wait, click, send and type, and Get, Find and Log read
 * the result. Each test seeds PlayerPrefs where it needs to, then checks saved keys, GUI alphas
 * and positions, static fields and log text. The premenu, the upgrade shop, the user-level popup,
 * photo capture and the page tweens are covered in turn.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OldMenuTests : GameTest
{
	/// <summary>
	/// Reads only the alpha of the named GUITexture, which is how the tests see both fades (0 to 1)
	/// and locked items, which stay dimmed at 0.3.
	/// </summary>
	static float Alpha(string name) { return Get<GUITexture>(name).color.a; }
	static Vector3 At(string name) { return Find(name).transform.position; }
	static string Cost { get { return Get<GUIText>("Cost").text; } }
	/// <summary>
	/// Compares skins by the main texture's name, so a check passes when the renderer has been
	/// given the texture named after the clicked item.
	/// </summary>
	static string Look(Renderer r) { return r.material.mainTexture.name; }

	[Fact]
	public void PremenuFadesTitleAndLoadsMenuWhichWritesKeysAndFadesLocks()
	{
		Start("Premenu", 1.4f);
		// The title starts fully transparent; 0.7 s later it is opaque, and after a further 1.8 s
		// the scene is still Premenu, so Menu only appears after the extra waits below.
		Assert.Equal(0f, Alpha("Title"));
		Do("wait 0.7");
		Assert.Equal(1f, Alpha("Title"));
		Do("wait 1.8");
		Assert.Equal("Premenu", Application.loadedLevelName);
		Do("wait 0.2", "wait 1.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Unlock strings keep one character per item, so "100000000" means only the first pack is
		// open; the helmet purchase below turns the third character to '1'.
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Packsunlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Mega));
		Assert.Equal("0", Get<GUIText>("Earnedcash").text);
		Assert.Equal(1f, Alpha("Level1"));
		// The third argument is the decimal precision of the float comparison, so 0.3 is matched
		// to three places.
		Assert.Equal(0.3f, Alpha("Level2"), 3);
		Assert.Equal(1f, Alpha("Paint1"));
		Assert.Equal(0.3f, Alpha("Jacket9"), 3);
	}

	[Fact]
	public void PremenuStaysWhenTheUpdatePopupStopsIt()
	{
		Start("Premenu", 1);
		Premenu.runWithOutStop = false; // what LevelParser's version check does when it shows the popup
		Do("wait 4");
		Assert.Equal("Premenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelOpensUpgradePageItemsShowPriceAndLookBuyNeedsCash()
	{
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 700);
		PlayerPrefs.SetString(gameEnum.Helmetsunlocked, "100000000");
		Start("Menu", 1);
		// The click at (230, 360) picks level 3; 1.5 s later the level list sits at y -1 and the
		// upgrade page at y 0.
		Do("click 230 360", "wait 1.5");
		Assert.Equal(3, Menu.Levelnumber);
		Assert.Equal(-1f, At("Levelselection").y);
		Assert.Equal(0f, At("Upgradepage").y);
		Assert.Equal(0.4f, At("Buy").y, 3);

		Do("click 179 612");                 // Bike2: 15000, too dear
		Assert.Equal("15000", Cost);
		Assert.Equal("BUY", Get<GUITexture>("Buy").texture.name);
		Assert.Equal("Bike2", Look(Get<biketexturechange>("BikeBody").bikeRenderer));
		// (1024, 288) is the Buy button: with 700 cash against a 15000 price the label turns to NO
		// CASH and neither the cash nor the unlock string changes.
		Do("click 1024 288");
		Assert.Equal("NO CASH", Cost);
		Assert.Equal(700, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));

		Helmetchange rider = Get<Helmetchange>("Helmetobj");
		Do("click 269 504");                 // Helmet3: 400
		Assert.Equal("400", Cost);
		Assert.Equal("Helmet3", Look(rider.helmet));
		Do("click 1024 288");
		// 700 − 400 = 300, written both to PlayerPrefs and to the on-screen counter.
		Assert.Equal(300, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("300", Get<GUIText>("Earnedcash").text);
		Assert.Equal("101000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		// After a purchase the price text is emptied and the button switches to its Available
		// texture.
		Assert.Equal("", Cost);
		Assert.Equal("Available", Get<GUITexture>("Buy").texture.name);

		Do("click 358 396", "click 269 180"); // Jacket4 dresses the rider; Paint3 the trousers
		Assert.Equal("Jacket4", Look(rider.jersey));
		Assert.Equal("Paint3", Look(rider.trouser));
		// The price shows the last clicked item, here Paint3, not the jacket.
		Assert.Equal("500", Cost);
	}

	[Fact]
	public void OwnedOrFirstItemIsNotSoldAgain()
	{
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100000);
		PlayerPrefs.SetString(gameEnum.Helmetsunlocked, "101000000");
		Start("Menu", 1);
		// Buy is pressed on Helmet3, already marked owned, and on the item at (90, 504); cash
		// stays at 100000 and the unlock string is unchanged, so neither press charges.
		Do("click 230 360", "wait 1.5", "click 269 504", "click 1024 288", "click 90 504", "click 1024 288");
		Assert.Equal(100000, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("101000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal("Available", Get<GUITexture>("Buy").texture.name);
	}

	[Fact]
	public void UserLevelPopupTabsBlockForTwoSecondsAndCloses()
	{
		Start("Menu", 1);
		// Before the popup is open a tab click creates no tiles.
		Do("click 228 504");                 // popup not up: nothing
		Assert.Null(Find("Button0"));
		Do("send Menu_Vallavex UserlvlButton", "wait 1");
		Assert.Equal(0f, At("Userlvlpopup").y);
		Do("click 228 504", "click 420 504");
		Assert.Equal("1", Get<Tile>("Button0").srNoTxt.text);
		// The first tab builds its buttons at once, but the second click inside two seconds is
		// held back, so "Buttons in 2" is not logged until the block runs out.
		Assert.Contains("creatNext Buttons\n", Log.ToString().Replace("\r", ""));
		Assert.DoesNotContain("Buttons in 2", Log.ToString());
		Do("wait 2.1", "click 1216 504", "wait 1");
		Assert.Equal(-1f, At("Group1").x);
		Assert.Equal(0.1282493f, At("Group2").x, 4);
		Do("wait 1.1", "click 612 504");
		Assert.Contains("Buttons in 8", Log.ToString());
		// The close button at (1152, 648) clears InUserlvlActive and slides the popup back to y
		// -1.
		Do("click 1152 648", "wait 1");
		Assert.False(Menu_Vallavex.InUserlvlActive);
		Assert.Equal(-1f, At("Userlvlpopup").y);
	}

	[Fact]
	public void DownloadCodeTakesCapitalsAndDigitsAndTilesShowSavedCodes()
	{
		// Saved codes are joined with underscores, so Button1 shows the second code, CD34, and the
		// three created codes below give three tiles.
		PlayerPrefs.SetString("ulevelss", "AB12_CD34");
		PlayerPrefs.SetString("createulevels", "XY99_ZZ11_QQ22");
		Start("Premenu", 4.5f);
		Do("send Menu_Vallavex UserlvlButton", "wait 1", "click 384 144", "wait 1");
		Assert.Equal(0f, At("Downloadlvlpopup").y);
		Assert.Equal("CD34", Get<prevDonloaded>("Button1").downloadlvlcodetext.text);
		Do("type ab12CD3x9");
		// From "ab12CD3x9" the lower-case a, b and x are dropped, which leaves "12CD39".
		Assert.Equal("12CD39", Downloadlvlbtn.meee.LevelNametext);
		Do("click 640 288");
		Assert.Contains("started loading Serverrrrr", Log.ToString());
		Do("click 128 648", "wait 1");
		Assert.True(Menu_Vallavex.InUserlvlActive);
		Do("click 768 144", "wait 1");
		Assert.Equal(3, Find("sliderpager").transform.childCount);
		Assert.Equal("QQ22", Find("sliderpager").transform.Find("Button2").GetComponent<prevCreated>().createdlvlcode.text);
	}

	[Fact]
	public void CaptureKeepsTwoShotsAndShowImageShowsTheFirstThenClears()
	{
		Start("Menu", 0.1f);
		Do("send capture CapaturePic", "send capture CapaturePic", "send capture CapaturePic");
		// Three captures fill slots 0 and 1 only; slot 2 stays null.
		Assert.NotNull(capture.Photosarray[1]);
		Assert.Null(capture.Photosarray[2]);
		Do("send showphotos ShowImage");
		Sprite shown = Get<Image>("Photo").overrideSprite;
		// The shown texture is ceil(1280 / 1.75) = ceil(731.43) = 732 wide, while the sprite rect
		// is 640 × 360.
		Assert.Equal(Mathf.CeilToInt(1280 / 1.75f), shown.texture.width);
		Assert.Equal(new Rect(0, 0, 640, 360), shown.rect);
		// Showing the photo empties slot 0, so the next capture fills it again.
		Assert.Null(capture.Photosarray[0]);
		Do("send capture CapaturePic");
		Assert.NotNull(capture.Photosarray[0]);
	}

	[Fact]
	public void PageEffectsEndAtTheirPlacesAndGoBack()
	{
		// The narrower screen is in force only while the scene starts; the finally block restores
		// 1280 × 720 even if Start throws, so later tests are unaffected.
		EngineLoop.SetScreen(960, 720);
		try { Start("Menu", 0.1f); }
		finally { EngineLoop.SetScreen(1280, 720); }
		Assert.Equal(1.5f, At("BikeBody").x, 4);
		// 0.75 is 960 / 1280, the width ratio of the two screens.
		Assert.Equal(0.75f, Find("BikeBody").transform.localScale.x, 4);

		Transform slide = Find("TweenHandler").transform, scale = Find("TweenHandler2").transform;
		Text text = Get<Text>("TweenHandler3");
		Image fill = Get<Image>("TweenHandler4");
		// Before any tween the handlers sit at their start values: slid off to −950, scaled to
		// zero, text transparent, fill empty and disabled.
		Assert.Equal(-950f, slide.localPosition.x);
		Assert.Equal(Vector3.zero, scale.localScale);
		Assert.Equal(0f, text.color.a);
		Assert.Equal(0f, fill.fillAmount);
		Assert.False(fill.enabled);

		Do("send PageAnimHandler Call_TweenIn", "wait 1");
		Assert.Equal(new Vector3(50, 20, 0), slide.localPosition);
		Assert.Equal(new Vector3(1, 1, 0), scale.localScale);
		Assert.Equal(1f, text.color.a);
		Assert.Equal(1f, fill.fillAmount);
		Assert.Equal(1f, fill.color.a);
		Assert.True(fill.enabled);

		Do("send PageAnimHandler Call_TweenOut", "wait 0.25");
		// A quarter second into TweenOut the fill is already below full alpha.
		Assert.True(fill.color.a < 1); // fading out, not held opaque
		Do("wait 0.75");
		// The slide ends at −1000, not at its starting −950.
		Assert.Equal(-1000f, slide.localPosition.x);
		Assert.Equal(Vector3.zero, scale.localScale);
		Assert.Equal(0f, text.color.a);
		Assert.Equal(0f, fill.fillAmount);
		Assert.Equal(0f, fill.color.a);
	}
}
