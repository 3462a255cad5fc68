/*
 * Runs the level-complete screen. Open activates the panel, which fires OnEnable and, on first
 * activation only, Start. Start raises the selected world's stored unlocked-level count when the
 * finished level was the furthest one unlocked, and hides the navigation buttons, which
 * activateBtns pops back in after the star animations. Open then grants coins, registers the page
 * with BackNavController and has ShowStarsData save the best star rating in the world's per-level
 * star string in PlayerPrefs. Exits go through Close, Replay, GoHome or NextLevel; the last two
 * reload the main menu with flags saying where it should resume.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

	

public class LevelComplte_BikeMaster : MonoBehaviour {
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public GameObject[] objectsType5;
	public GameObject[] objectsType6;
	public GameObject UnlockAllBikesButton;
	public CoinsStatus CoinsUpdate;
	public GameObject dailyChallangeObject;
	public Text textToShow;
	public Image StuntPic;
	public GameObject[] Lv_stars;
	float moveValue=200f;
	/// <summary>
	/// Stars earned on the finished run, set from outside; ShowStarsData treats 3 or more as three
	/// stars, 2 as two and anything lower as one.
	/// </summary>
	public static int StarCount=3;
	string[] BadgeNames={"Good Job!","Exciting Drive!","You did it!"}; 
	public GameObject FbShare;
	public GameObject NextBtn;
	public GameObject RetryBtn;
	public GameObject HomeBtn;
	public Button FreeCashBtn;
	private int MaxLevelNo = 15;
	private Sprite Spr1;
	public Toggle canShare;
	void Start()
	{
		
		// Unity runs Start once per component, so this check happens on the first activation only.
		// Example: finishing level index 4 with a stored count of 5 raises it to 6, while
		// replaying an earlier level changes nothing; the next index must stay below 15, so the
		// count stops at 15.
		if((LevelsManager.levelToLoad+1)==PlayerPrefs.GetInt (StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1]) && LevelsManager.levelToLoad + 1 < MaxLevelNo)
		{
			
			int levelsUnlocked=PlayerPrefs.GetInt (StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1]);
			levelsUnlocked++;
			PlayerPrefs.SetInt (StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1],levelsUnlocked);
		}

		// These are shown again by activateBtns after its 0.1 s waits, which begin in OnEnable
		// just before Start runs.
		NextBtn.gameObject.SetActive (false);
		HomeBtn.gameObject.SetActive (false);
		RetryBtn.gameObject.SetActive (false);

		if(RBike.obj) {
			RBike.obj.HideControls ();
		}
			

		if(FreeCashBtn == null)
			return;
		FreeCashBtn.gameObject.SetActive(true);
	}


	void OnEnable()
	{

		// Runs on every activation, so the star and button animations replay each time the panel
		// is shown.
		StartCoroutine(activateBtns ());

		float delayTime = 0.5f;
		// While any bike is locked, the unlock-all offer pulses between its scale and 1.2x on a
		// one-second ping-pong loop.
		if (UpgradeController_BM.IsAllBikesUnlocked ()) {
			UnlockAllBikesButton.SetActive (false);
		} else {
			UnlockAllBikesButton.SetActive (true);
			iTween.ScaleTo (UnlockAllBikesButton, iTween.Hash ("scale", Vector3.one * 1.2f, "time", 1, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
		}


		GameController.savepoint = Vector3.one;
		// A daily-challenge win hides one type-2 object, shows the challenge panel and grants 1000
		// coins on top of the 1000 from Open; both flags are cleared so this bonus is paid once
		// per challenge run.
		if(DailyChallangePage_BM.isDailyChalLevelPlaying)
		{
			objectsType2 [2].SetActive (false);
			dailyChallangeObject.SetActive (true);
			StoreManager.AddCoins(1000, false);
			DailyChallangePage_BM.isDailyChalLevelPlaying=false;
			DailyChallengeTimer.DailyChallangeActive=false;
		}
		if (Audiomanger.Obj) {
			Audiomanger.Obj.Levelfailsound();
		}
	}
	public void FreeCash()
	{
		// The button is hidden after the rewarded video is requested, so it cannot be pressed
		// again while the panel stays up.
		AdsManager.Instance.ShowRewardedVideo(RewardType.FreeCash);
		if(FreeCashBtn == null)
			return;
		FreeCashBtn.gameObject.SetActive(false);
	}
	IEnumerator activateBtns()
	{
		// Each star grows to over four times its size and then settles back, staggered from 0.1 s
		// to 0.8 s so they pop in order; the first settles at 1.5x, the others at 1.2x.
		// ShowStarsData decides which stars are active.
		iTween.ScaleTo (Lv_stars [0], iTween.Hash ( "x", 4.5f, "y", 4.5f, "time", .3, "delay", .1f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [0], iTween.Hash ( "x", 1.5f, "y", 1.5f, "time", .3, "delay", .2f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [1], iTween.Hash ("x", 4.2f, "y", 4.2f, "time", .3f, "delay", .4f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [1], iTween.Hash ("x", 1.2f, "y", 1.2f, "time", .3f, "delay", .5f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [2], iTween.Hash ("x", 4.2f, "y", 4.2f, "time", .3, "delay", .7f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [2], iTween.Hash ("x", 1.2f, "y", 1.2f, "time", .3, "delay", .8f,"isLocal",true,"easeType",iTween.EaseType.easeOutBack));
		// Home and Retry appear after 0.1 s and Next after another 0.1 s; ScaleFrom grows each one
		// from 0.9x to its set scale with an elastic ease.
		yield return new WaitForSeconds(.1f);
		HomeBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (HomeBtn, iTween.Hash ("x",.9f,"y",.9f, "time",.5f,"delay",0.0f,"isLocal",true,"easeType",iTween.EaseType.easeOutElastic,"ignoretimescale",true));
		RetryBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (RetryBtn, iTween.Hash ("x",.9f,"y",.9f, "time",.5f,"delay",0.0f,"isLocal",true,"easeType",iTween.EaseType.easeOutElastic,"ignoretimescale",true));
		yield return new WaitForSeconds(.1f);
		NextBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (NextBtn, iTween.Hash ("x",.9f,"y",.9f, "time",.5f,"delay",0.0f,"isLocal",true,"easeType",iTween.EaseType.easeOutElastic,"ignoretimescale",true));
	}
	public void InviteFriends()
	{
	}
	/// <summary>
	/// Picks one of the three badge texts at random, then snaps each type-6 object in from ten
	/// times its scale.
	/// </summary>
	void Anim2()
	{
		textToShow.text=BadgeNames[UnityEngine.Random.Range(0,BadgeNames.Length)];
		for (int i = 0; i < objectsType6.Length; i++) {
			objectsType6 [i].SetActive (true);
			iTween.ScaleFrom (objectsType6 [i], iTween.Hash ("Scale", Vector3.one * 10f, "time", .2f, "delay", 0, "easeType", iTween.EaseType.easeInOutBack));
		}
	}

	public void Close()
	{
		gameObject.SetActive (false);
		// Time scale goes back to 1, so anything paused while the panel was up runs again.
		Time.timeScale = 1f;
	}

	public void RetryLevelEditor()
	{
		MainView.mee.gotoEditScene();
		Close();
	}
		
	public void Open()
	{
		this.gameObject.SetActive (true);

		// Turns the share toggle on for every fifth level (5, 10, 15); NextLevel reads the toggle
		// to reset the collected stars.
		if(LevelSelection_BikeMaster.SelectedLevel % 5 == 0 && LevelSelection_BikeMaster.SelectedLevel != 1 && canShare != null ) {
			canShare.isOn = true;
		} 
			


		if(GameController.Instance) {
			GameController.Instance.Gamestatus="Levelcomplete";
		}

		UpdatePageStatus();
		StoreManager.AddCoins (1000,false);
		ShowStarsData ();
	}

	void SavetheGame()
	{
		GSConfig.SaveMyDataSavedGames();
	}

	public void Replay()
	{
		Close ();
		// Close runs first, so time scale is 1 before the current scene reloads.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void GoHome()
	{
		loading.LoadTheLevel("MainMenu");
		GameController.totalFails = 0;
		BS_Menu.isNextLevelClicked=false;
	}
	public void MoreGames()
	{
		AdsManager.Instance.ShowMoreGames();
	}

	public void UnlockAllBikes()
	{
		Purchaser.Instance.BuyProductID (11);
	}

	public void NextLevel()
	{
		// The main menu reloads with startwithPage 1 and isNextLevelClicked set; if the share
		// toggle is on, the collected stars are reset to zero first.
		AllMenuController_BikeMaster.startwithPage=1;
		
		if(canShare.isOn) {
			GameController.starsCollected = 0;
		}
		loading.LoadTheLevel("MainMenu");
		GameController.totalFails = 0;
		BS_Menu.isNextLevelClicked=true;
		Debug.Log("next  button clicked....");
	}

	public void Shareit()
	{
		FacebookHandler.Instance.Share ();
	}

	public void ShareImg()
	{
		Debug.Log (">>>> Share Fb Image Here.....");
	}
	public void Publish()
	{
		LevelParser.mee.saveToServer(false);
	}

	#region backFunctionality
	public void backClose()
	{
		// A back press loads the main menu only while the status still reads Levelcomplete; in
		// either case the status is restored and the next-level flag is set.
		if (GameController.Instance.Gamestatus == "Levelcomplete") {

			loading.LoadTheLevel("MainMenu");
			
		}
		GameController.Instance.Gamestatus = "Levelcomplete";
		BS_Menu.isNextLevelClicked=true;
	}

	public void UpdatePageStatus()
	{
		Debug.Log ("-- UpdatePageStatus "+BackNavController.pageNavigationStr);
		// Removing the handler before adding it keeps a single checkBack subscription, however
		// often Open runs.
		BackNavController.backfunctionEvent-=checkBack;
		BackNavController.backfunctionEvent+=checkBack;
		if(!BackNavController.pageNavigationStr.Contains(""+gameObject.name))
		{
			BackNavController.pageNavigationStr+="_"+gameObject.name;
			BackNavController.Instance.Checklist (gameObject);
			Debug.Log (" add this Name "+name);
		}
			
		Debug.Log ("-- After Updating Status "+BackNavController.pageNavigationStr);
	}
	private void checkBack()
	{
		if(gameObject.activeSelf)
		{
		}
	}
	#endregion



	/// <summary>
	/// Shows one to three stars from StarCount and stores the higher of that rating and the saved
	/// one, one digit per level index. Example: saved "3100", level index 1, StarCount 2: the '1'
	/// becomes '2', two stars show and "3200" is saved; a saved '3' would be kept.
	/// </summary>
	public void ShowStarsData()
	{
		for(int i=0;i<Lv_stars.Length;i++)
		{
			Lv_stars [i].SetActive (false);
		}
		
		string finalResult=string.Empty;
		char[] starsOfCurent=PlayerPrefs.GetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1]).ToCharArray ();
		Debug.Log ("StarCount:======"+StarCount);

		if (StarCount >=3) 
		{
			char[] valueToStore= PlayerPrefs.GetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1]).ToCharArray ();
			// A negative level index skips both the write and the star display, so the string is
			// saved unchanged.
			if (LevelsManager.levelToLoad>= 0) {

				valueToStore [LevelsManager.levelToLoad] = '3';

				for(int i=0;i<3;i++)
				{
					Lv_stars [i].SetActive (true);
				}
			}
			finalResult = string.Empty;
			for (int i = 0; i < valueToStore.Length; i++) {
				finalResult += valueToStore [i];
			}
			PlayerPrefs.SetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1], finalResult);
		} else if(StarCount>=2) {
			char[] valueToStore= PlayerPrefs.GetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1]).ToCharArray ();

			int levelStarValue=int.Parse(valueToStore[LevelsManager.levelToLoad].ToString());
			if (levelStarValue<2) {
				valueToStore [LevelsManager.levelToLoad] = '2';
			}
			for(int i=0;i<2;i++)
			{
				Lv_stars [i].SetActive (true);
			}
			finalResult = string.Empty;
			for (int i = 0; i < valueToStore.Length; i++) {
				finalResult += valueToStore [i];
			}
			PlayerPrefs.SetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1], finalResult);
		}
		else
		{
			char[] valueToStore= PlayerPrefs.GetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1]).ToCharArray ();
			// The digit is read only when the index lies within the string; a stored '0' becomes
			// '1', and higher ratings are kept.
			if (valueToStore.Length > LevelsManager.levelToLoad) {
				int levelStarValue=int.Parse(valueToStore[LevelsManager.levelToLoad].ToString());
				if (levelStarValue<1) {
					valueToStore [LevelsManager.levelToLoad] = '1';
				}
			}
			finalResult = string.Empty;
			for (int i = 0; i < valueToStore.Length; i++) {
				finalResult += valueToStore [i];
			}

			for(int i=0;i<1;i++)
			{
				Lv_stars [i].SetActive (true);
			}
			PlayerPrefs.SetString (StoreManager.LevelStarsData [SelectWorld_BM.selectedWorld - 1], finalResult);
		}
	}
}
