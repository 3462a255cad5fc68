/*
 * Tests for the user-level flow, from the menu pages through the level editor to saving,
 * publishing, downloading and scoring. The constructor points LEVELS_SERVER_DIR at a fresh temp
 * path that the game uses as its level server, and Dispose clears the variable and removes
 * whatever was created there. Tests build levels with the editor's mouse and send commands, then
 * read the saved XML, the code list in PlayerPrefs, the server's index file and the tutorial
 * counters.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UserLevelsTests : GameTest, IDisposable
{
	/// <summary>
	/// The Guid in "N" form (32 hex digits, no dashes) makes the path unique, and xUnit creates a
	/// new instance for each test, so tests never share a server.
	/// </summary>
	readonly string server = Path.Combine(Path.GetTempPath(), "levels-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>
	/// Set in the constructor so the path is in place before any scene starts.
	/// </summary>
	public UserLevelsTests() { Environment.SetEnvironmentVariable("LEVELS_SERVER_DIR", server); }

	/// <summary>
	/// Declared with new and tied to IDisposable here, so xUnit's disposal calls this method, which
	/// then runs the base cleanup last.
	/// </summary>
	public new void Dispose()
	{
		Environment.SetEnvironmentVariable("LEVELS_SERVER_DIR", null);
		// The path can be a directory made by an upload or a plain file written by the
		// failed-upload test, so both cases are removed.
		if (Directory.Exists(server)) Directory.Delete(server, true);
		else if (File.Exists(server)) File.Delete(server);
		base.Dispose();
	}

	static bool Active(string name) { return Find(name).activeInHierarchy; }
	/// <summary>
	/// Reads the created-level code list; with one level saved this is that level's code, which is
	/// also the key of its XML.
	/// </summary>
	static string Code() { return PlayerPrefs.GetString("createulevels"); }
	static Transform Tile(string child) { return Find("TopLevelTile(Clone)").transform.Find(child); }

	/// A new level in the editor: a Ramp at the view's middle and a BoxBiglThin beside it.
	void NewLevelInEditor()
	{
		Start("LevelEditor", 1);
		Do("send InventoryList AddObject Ramp", "send InventoryList AddObject BoxBiglThin", "wait 1");
	}

	[Fact]
	public void UserLevelPagesOpenGoBackAndCreateTakesNameDistanceAndTutorialOnce()
	{
		Start("MainMenu", 1);
		Do("send Menu_BikeMaster OpenUserLevels");
		Assert.True(Active("UserLevelsPage"));
		Do("send UserLevels_BM OpenDownloadedLevels", "send DownloadLevels_BM Back");
		Assert.False(Active("DownloadLevels_BM"));
		Do("send UserLevels_BM OpenCreatedLvlPop", "send CreatedLevels_BM OpenCreateNew");
		Button create = Get<Button>("CreateButton");
		// Create stays disabled until a name is entered.
		Assert.False(create.interactable);
		Do("send NameInput set_text Bob");
		Assert.True(create.interactable);
		Do("send CreateNewLevel_BM SelectedDistance 1000");
		// Choosing distance 1000 sets lvldistance to 3.
		Assert.Equal(3, Menu.lvldistance);
		Do("send CreateNewLevel_BM OpenEditor", "wait 1");
		// On the first level the tutorial prompt opens and the scene stays MainMenu until it is
		// closed.
		Assert.True(Active("Seethetutobj"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Do("send CreateNewLevel_BM Closeseethetut", "wait 1");
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Assert.Equal("Bob", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));

		// The prompt shows once: the next level opens the editor at once.
		Do("scene MainMenu", "send Menu_BikeMaster OpenUserLevels", "send UserLevels_BM OpenCreatedLvlPop",
			"send CreatedLevels_BM OpenCreateNew", "send CreateNewLevel_BM OpenEditor", "wait 1");
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		// Without a distance choice lvldistance reads 1 again.
		Assert.Equal(1, Menu.lvldistance);
	}

	[Fact]
	public void EditorSelectsMovesRotatesAndDeletesWithTheMouseAndTestRideReturnsToEditing()
	{
		NewLevelInEditor();
		// Ramp at screen (640, 360): dragged to world (5, -3); its gizmo's rotate handle turned a quarter.
		Do("drag 640 360 1000 144", "drag 1144 144 1000 288", "wait 1");
		// BoxBiglThin (2, 0) picked, then the delete box at the right edge pressed.
		Do("click 784 360", "wait 1", "click 1150 360", "wait 1");
		Do("send MainView SaveLevel");
		// Only the Ramp is saved, at (5, −3) turned 90 degrees; the deleted box leaves no element.
		Assert.Equal("<levels skyno='0_0'><el name='Ramp' xx='5' yy='-3' rotz='90' /></levels>", PlayerPrefs.GetString(Code()));

		Do("send MainView TestLevel", "wait 1");
		Assert.False(Active("EditorControls"));
		Do("trigger BikeCollisionBody LevelComplete_End");
		Assert.True(BodyTriggerCs.EditorlevelComplete);
		Assert.True(Active("LevelComplte_BikeMaster"));
		// Retry from the completion page returns to editing, leaves test mode and removes the
		// bike.
		Do("send LevelComplte_BikeMaster RetryLevelEditor", "wait 1");
		Assert.True(Active("EditorControls"));
		Assert.False(MainView.nowinTestMode);
		Assert.Null(Find("BikeCollisionBody"));
	}

	[Fact]
	public void EditorHelpStepsFollowPlacingMovingAndTurningIntoItsTarget()
	{
		Start("LevelEditor", 2);
		Assert.True(Active("HelpHolder"));
		Do("send InventoryList AddObject Ramp");
		// Placing the first Ramp moves the help to step 1 and hides its holder.
		Assert.Equal(1, Tutorialhelp.Helpcount);
		Assert.False(Active("HelpHolder"));
		// The view slid 33 units right (two drags on empty ground), a Ramp placed there and moved to (25, -3).
		Do("drag 1250 650 50 650", "drag 1250 650 50 650", "send InventoryList AddObject Ramp", "drag 640 360 40 144", "wait 1");
		Assert.Equal(3, Tutorialhelp.Helpcount);
		Do("drag 184 144 173 198", "wait 1");
		// A turn that misses the target leaves the step at 3, keeps the help shown and the gizmo
		// controller disabled.
		Assert.Equal(3, Tutorialhelp.Helpcount);
		Assert.True(Active("HelpHolder"));
		Assert.False(Get<RTController>("RTController").enabled);
		Do("send MainView TestLevel", "trigger LevelComplete_End BikeCollisionBody");
		// Finishing a test ride moves the help to step 4.
		Assert.Equal(4, Tutorialhelp.Helpcount);
	}

	[Fact]
	public void EditorTutorialStepWithNothingSelectedIgnoresAHitOnTheGizmo()
	{
		Start("LevelEditor", 1);
		TutorialCheck.inTutorialMoode = true;
		Find("RTController").transform.position = new Vector3(0, 0, -3);
		// Each step is tried with the gizmo moved to z −3 and nothing selected; the test passes if
		// no NullReferenceException is logged.
		foreach (int step in new[] { 1, 5, 7 })
		{
			TutorialCheck.HelpCount = step;
			Do("click 640 360", "wait 0.1");
		}
		Assert.DoesNotContain("NullReferenceException", Log.ToString());
	}

	[Fact]
	public void SavedLevelIsListedForEditingAndSavedAgainUnderItsCode()
	{
		NewLevelInEditor();
		Do("send MainView SaveLevel");
		string code = Code();
		// A level code is six characters, each a digit from 1 to 8.
		Assert.Matches("^[1-8]{6}$", code);
		// The published flag is stored under the code plus "ispublished".
		Assert.Equal("false", PlayerPrefs.GetString(code + "ispublished"));
		Do("scene MainMenu", "send Menu_BikeMaster OpenUserLevels", "send UserLevels_BM OpenCreatedLvlPop");
		Transform tile = Find("Button0").transform;
		Assert.True(tile.Find("editlvl").gameObject.activeSelf);
		Assert.False(tile.Find("playBtn").gameObject.activeSelf);
		Do("send Button0 EditLevel", "wait 1");
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Assert.NotNull(Find("BoxBiglThin"));
		// The box is picked and deleted again; saving keeps the same code and leaves only the Ramp
		// at the origin.
		Do("click 784 360", "click 1150 360", "send MainView SaveLevel");
		Assert.Equal(code, Code());
		Assert.Equal("<levels skyno='0_0'><el name='Ramp' xx='0' yy='0' rotz='0' /></levels>", PlayerPrefs.GetString(code));
	}

	[Fact]
	public void PublishedLevelIsDownloadedByCodePlayedAndScored()
	{
		PlayerPrefs.SetString(PlayerPrefManager.Last_UserName, "Bob Lee");
		NewLevelInEditor();
		Menu.lvldistance = 2;
		Do("send MainView TestLevel", "trigger BikeCollisionBody LevelComplete_End", "send LevelComplte_BikeMaster Publish", "wait 1");
		string code = Code();
		Assert.Equal("true", PlayerPrefs.GetString(code + "ispublished"));
		Assert.Equal(code, Get<Text>("publishTxt").text);
		// An index line holds code, play count and name separated by tabs; the space in "Bob Lee"
		// is dropped.
		Assert.Equal(code + "\t0\tBobLee", File.ReadAllText(Path.Combine(server, "index.txt")).Trim());

		Do("scene MainMenu", "send Menu_BikeMaster OpenUserLevels", "send UserLevels_BM OpenDownloadedLevels", "wait 1");
		Assert.Equal(code, Tile("Code").GetComponent<Text>().text);
		Assert.Equal("BobLee", Tile("Name").GetComponent<Text>().text);
		Assert.False(Tile("tick").gameObject.activeSelf);
		// An unknown code is only logged: no loading screen, and the scene stays MainMenu.
		Do("send CodeInput set_text 111111", "send DownloadLevels_BM DownLoadLevel", "wait 1");
		Assert.Contains("no level with code 111111", Log.ToString());
		Assert.False(Active("loadingscreen"));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Do("send CodeInput set_text " + code, "send DownloadLevels_BM DownLoadLevel", "wait 1");
		Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
		Assert.NotNull(Find("BoxBiglThin"));
		// With distance 2 the finish stands at x 500.
		Assert.Equal(500f, Find("LevelComplete_End").transform.position.x);
		Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
		// The download itself counts one play on the server.
		Assert.Equal(1, LevelsServer.TopLevels()[0].plays);
		Do("wait 55", "trigger BikeCollisionBody LevelComplete_End", "wait 1"); // 0:55, under distance 2's 1:50
		Assert.True(Active("Level_User") && Active("publishPop_BM"));
		Assert.Equal("4500", Get<GUIText>("Totallevelscore").text);
		// Earned cash ends at 2250, half of the 4500 score.
		Assert.Equal(2250, PlayerPrefs.GetInt(gameEnum.Earnedcash));

		Do("send publishPop_BM NextLevel", "wait 1"); // to the menu, not back to the user levels
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(Active("UserLevelsPage"));
		Do("send Menu_BikeMaster OpenUserLevels", "send UserLevels_BM OpenDownloadedLevels", "wait 1");
		Assert.True(Tile("tick").gameObject.activeSelf);
		// The tile marks the level as played and shows its count after three spaces.
		Assert.Equal("Plays   1", Tile("totalPlays").GetComponent<Text>().text);
	}

	[Fact]
	public void FailedUploadSavesTheLevelLocally()
	{
		// A plain file where the server directory should be makes the upload fail; the level is
		// still saved locally, unpublished, and the publish popup stays hidden.
		File.WriteAllText(server, "");
		NewLevelInEditor();
		Do("send MainView TestLevel", "trigger BikeCollisionBody LevelComplete_End", "send LevelComplte_BikeMaster Publish", "wait 1");
		Assert.Equal("false", PlayerPrefs.GetString(Code() + "ispublished"));
		Assert.StartsWith("<levels", PlayerPrefs.GetString(Code()));
		Assert.False(Get<publishPop_BM>("publishPop_BM").gameObject.activeSelf);
	}

	[Fact]
	public void DailyChallengeStartsTheCountdownWhichStopsAtZeroAndNoVersionAnswerShowsNoPopup()
	{
		Start("MainMenu", 1);
		Assert.Contains("zed getting versionr", Log.ToString());
		// With no version answer the update popup stays at y −0.45 and the premenu is not stopped.
		Assert.Equal(-0.45f, Find("UpdatePopup").transform.position.y);
		Assert.True(Premenu.runWithOutStop);
		Do("send DailyChallangePage_BM OpenUpgrade", "wait 1");
		GUIText timer = Get<GUIText>("CountDowntimer");
		Assert.StartsWith("23:59:5", timer.text);
		Assert.True(LevelParser.startime);

		// The last second of the countdown.
		foreach (string f in new[] { "hou", "min" }) typeof(LevelParser).GetField(f, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(LevelParser.mee, 0);
		typeof(LevelParser).GetField("sec", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(LevelParser.mee, 1.5f);
		Do("wait 2");
		Assert.False(LevelParser.startime);
		Assert.Equal("0:0:0", timer.text);

		// The popup's update button, where a newer version's answer slides it, opens the store page.
		Find("updateBtn").transform.position = new Vector3(0.4f, 0.66f, 0);
		// (512, 475) on the 1280 × 720 screen is 512 / 1280 = 0.4 and 475 / 720 ≈ 0.66, the
		// button's new position.
		Do("click 512 475");
		Assert.Contains("OpenURL market://", Log.ToString());
	}
}
