/*
 * Persistent game services hub: it grants purchase rewards, keeps the coin total in PlayerPrefs,
 * drives native alert, toast and share dialogs, and rotates interstitial and video ads across
 * placements. Screen changes enter through SetStatus, which shows any ad configured for the page,
 * preloads the next one and logs analytics. ShowAds and RequestAd share alternativeAdsString and
 * canRequestAd to alternate networks and throttle video requests. Video outcomes come back through
 * AdmobVideoHandler for fallbacks and VideoRewardSuccess for payouts, keyed on currentRewardType.
 * Product ids, messages, bonuses and placement lists are fields inherited from ReadXML, loaded by
 * the coroutine started in Awake.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using UnityEngine.SceneManagement;

public class AdsManager : ReadXML {
	/// <summary>
	/// Filled on first access to Instance by a scene search; Awake here does not assign it.
	/// </summary>
	private static	AdsManager _instance;


	public delegate void CoinsAdded(int total);
	/// <summary>
	/// Raised by AddCoins after every addition with the new saved total, not the amount added.
	/// </summary>
	public static event CoinsAdded CoinsAddedEvent;

	/// <summary>
	/// Last page passed to SetStatus; RequestAd preloads an interstitial only while it is InGame.
	/// </summary>
	private ReachedPage currentPage;
	/// <summary>
	/// Reward chosen by the last ShowRewardedVideo call; VideoRewardSuccess pays it out and then
	/// resets it to None.
	/// </summary>
	private RewardType currentRewardType;
	/// <summary>
	/// Decides what a "yes" answer does in AlertCallback; each ShowAlertDialog call overwrites it.
	/// </summary>
	private AlertType alertType;

	/// <summary>
	/// Rotation marker for placements served by both networks: empty or "admob" means an AdMob
	/// interstitial comes next, "others" means a video from the other networks.
	/// </summary>
	private string alternativeAdsString = string.Empty;

	/// <summary>
	/// Video cooldown gate: ShowAds clears it before starting a video and MakeRequestAdAvailable
	/// sets it again after adtoAdDelay seconds.
	/// </summary>
	protected internal bool canRequestAd = true;

	public static AdsManager Instance {
		get {
			if(_instance == null)
			{ _instance = FindObjectOfType<AdsManager>(); }
			return _instance;
		}
	}

	void Awake () {
		// Kept across scene loads so the rotation state and the video-load subscription below last
		// for the whole session.
		DontDestroyOnLoad(gameObject);
		AdmobHandler.VideoAdLoadStatusEvent += AdmobVideoHandler;
		StartCoroutine(LoadXMLData());
	}


	void Start () {
		// The install ping repeats on each launch until one succeeds, because the flag key is
		// written only after a request without error.
		if (!PlayerPrefs.HasKey ("CountIncreasedOnInstall")) {
			StartCoroutine(IncreaseInstallCount());
		}
        PlayerPrefs.SetInt("FirstTimeOpen", 0);
	}

	/// <summary>
	/// Maps a product to its reward by its position in productIds: 0 to 5 add coins, 6 to 9 add
	/// stars, 10 unlocks levels, 11 and 12 unlock bikes. Indexing past the end of productIds
	/// throws, so the list needs at least 13 entries.
	/// </summary>
	public void PurchaseSuccess (string productId)
    {
        if (productId == productIds[0].id)
        {
            StoreManager.AddCoins(3000, true);
        }
		if (productId == productIds [1].id) {
			StoreManager.AddCoins (4000, true);
		}
		if (productId == productIds [2].id) {
			StoreManager.AddCoins (6000, true);
		}
		if (productId == productIds [3].id) {
			StoreManager.AddCoins (12000, true);
		}
		if (productId == productIds [4].id) {
			StoreManager.AddCoins (30000, true);
		}
		if (productId == productIds[5].id)
        {
            StoreManager.AddCoins(61000, true);
        }
		if (productId == productIds[6].id)
        {
            // Stars add to the stored count, and a missing key reads as 0; e.g. 20 stored plus
            // this pack saves 35.
            int count = PlayerPrefs.GetInt(StoreManager.InAppStarCount);
            count += 15;
            PlayerPrefs.SetInt(StoreManager.InAppStarCount, count);
		}
        if (productId == productIds[7].id)
        {
            int count = PlayerPrefs.GetInt(StoreManager.InAppStarCount);
            count += 35;
            PlayerPrefs.SetInt(StoreManager.InAppStarCount, count);
		}
        if (productId == productIds[8].id)
        {
            int count = PlayerPrefs.GetInt(StoreManager.InAppStarCount);
            count += 80;
            PlayerPrefs.SetInt(StoreManager.InAppStarCount, count);
		}
        if (productId == productIds[9].id)
        {
            int count = PlayerPrefs.GetInt(StoreManager.InAppStarCount);
            count += 180;
            PlayerPrefs.SetInt(StoreManager.InAppStarCount, count);
		}
        if (productId == productIds[10].id)
        {
            // Only the first five LevelsData keys are written, matching the 5 stored as the
            // unlocked count below.
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt(StoreManager.LevelsData[i], 15);
            }
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 5);

            PlayerPrefs.SetInt(StoreManager.AllLevelsUnlocked, 1);
        }
        if (productId == productIds[11].id)
        {
            // A new int[10] is all zeros; the same array is saved and assigned to the live lock
            // status so both agree.
            int[] temp = new int[10];
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, temp);
            UpgradeController_BM.itemsLocksStatus = temp;
            Instance.ShowToast("All bikes unlocked");
            PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
        }
		if (productId == productIds [12].id) {
			int[] temp = new int[10];
			PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, temp);
			UpgradeController_BM.itemsLocksStatus = temp;
			Instance.ShowToast("All bikes unlocked");
			PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
		}
        // Runs for every product, so any purchase stops the ads shown by ShowAds and preloaded by
        // RequestAd.
        PurchasedNoAds();
        CrashlyticsHandler.TrackPurchaseEvent(productId);
        Debug.Log("purchased successfully : " + productId);
    }

	
	private void PurchasedNoAds()
	{
		PlayerPrefs.SetString ("NoAdsRequired", "success");
	}
	
	private bool isPurchasedNoads()
	{
		if (PlayerPrefs.HasKey ("NoAdsRequired")) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Reports this install once to a remote counter tagged with the application identifier.
	/// </summary>
	IEnumerator IncreaseInstallCount()
	{
		WWW www = new WWW ("http://installs.example/gamedownload/installcount.php?gamesid="+Application.identifier);
		yield return www;
		if (www.error == null) {
			Debug.Log("Download count increased Successfully");
			PlayerPrefs.SetString("CountIncreasedOnInstall", "Increased");
		}else{
			Debug.Log("Download count couldn't be increased");
		}
	}

	public bool isGameInstalled (string packageName)
	{
		return CaltaVoLibHandler.Instance.IsGameInstalled(packageName);
	}

	/// <summary>
	/// Reads the saved total, defaulting to StoreManager.totalCoins when none exists, adds the
	/// amount and saves it. Example: saved 1200 plus 500 saves 1700, toasts "500 Coins added
	/// successfully" if showToast is set, and raises CoinsAddedEvent(1700). A zero or negative
	/// amount still saves and raises the event but shows no toast.
	/// </summary>
	public void AddCoins (int addCoins, bool showToast = false)
	{
		int total = PlayerPrefs.GetInt (PlayerPrefManager.totalCoinsHave, StoreManager.totalCoins);
		total += addCoins;
		PlayerPrefs.SetInt (PlayerPrefManager.totalCoinsHave, total);
		if (showToast && addCoins > 0) {
			ShowToast (addCoins + " Coins added successfully");
		}
		if (CoinsAddedEvent != null) {
			CoinsAddedEvent (total);
		}
	}

	/// <summary>
	/// A null or empty second button name is passed on as an empty string.
	/// </summary>
	public void ShowAlertDialog (string msg, string yesButtonName, string noButtonName = null, AlertType currentAlert = AlertType.None)
	{
		alertType = currentAlert;
		if (string.IsNullOrEmpty(noButtonName)) {
			noButtonName = string.Empty;
		}
		CaltaVoLibHandler.Instance.ShowAlert (Application.productName, msg, yesButtonName, noButtonName, false);
	}

	public void ShowDialogWithEdittext (string msg, string yesButtonName, string noButtonName)
	{
		CaltaVoLibHandler.Instance.ShowAlert (Application.productName, msg, yesButtonName, noButtonName, true);
	}

	/*******************************/
	//Show promocode popup
	public void ShowPromoPopup ()
	{
		ShowDialogWithEdittext ("Enter promo code", "Ok", "Cancel");
	}

	/// <summary>
	/// An empty or missing promoSuccessCode rejects every entry; a match only shows a toast.
	/// </summary>
	private void PromoCallback(string enteredCode)
	{
		Debug.Log ("Promocode entered is :: " + enteredCode);
		if (!string.IsNullOrEmpty(promoSuccessCode) && enteredCode.Equals(promoSuccessCode)) {
			ShowToast ("Promo code applied successfully");
		} else {
			ShowToast ("Invalid code entered");
		}
	}

	/*******************************/

	private void AlertCallback (string input)
	{
		Debug.Log ("Alert dialog call back :: " + input);

		// Only "yes" acts; any other answer, including "no", does nothing.
		if (input.Equals ("yes")) {
			switch (alertType) {
			case AlertType.Quit:
                    Application.Quit();
				break;
			case AlertType.Rate:
				RateGame ();
				break;
			case AlertType.Share:
				FacebookHandler.Instance.Share();
				break;
			default:
				// None
				break;	
			}
		} else if (input.Equals ("no")) {
		}
	}

	/*=================== Share Game =====================*/
	//Share Game Code
	public void ShowShareDialog ()
	{
		ShowAlertDialog (shareMessage, "Share", "Cancel", AlertType.Share);
	}
	/// <summary>
	/// Prompts only on levels listed in shareLevels; unlike the rate overload it does not check
	/// whether the game was already shared.
	/// </summary>
	public void ShowShareDialog (int currentLevel)
	{
		if (shareLevels.Contains (currentLevel)) {
			ShowAlertDialog (shareMessage, "Share", "Cancel", AlertType.Share);
		}
	}
	public void ShareCallback ()
	{
		// The share bonus is paid once, without a toast; the SharedAlready key blocks later
		// payouts.
		if (!IsShared) {
			AddCoins (shareBonus);
			PlayerPrefs.SetString ("SharedAlready", "Done");
		}
	}
	public bool IsShared {
		get {
			return PlayerPrefs.HasKey ("SharedAlready");
		}
	}
	/*================ Share Game Completed ==============*/

	/********* Rate Game code *********/
	//Rate dialog
	public void ShowRateDialog ()
	{
		if (!IsRated) {
			ShowAlertDialog (rateMessage, "Ok", "Cancel", AlertType.Rate);			
		}
	}
	public void ShowRateDialog (int currentLevel)
	{
		if (rateLevels.Contains (currentLevel) && !IsRated) {
			ShowAlertDialog (rateMessage, "Ok", "Cancel", AlertType.Rate);
		}
	}

	//Rate actual game
	public void RateGame ()
	{
		// The store page opens on every call, but rateBonus is granted only the first time.
		Application.OpenURL ("market://details?id=" + Application.identifier);
		if (!IsRated) {
			AddCoins (rateBonus, true);
			PlayerPrefs.SetString ("RatedAlready", "Done");
		}
	}
	//checking if game is already rated
	public bool IsRated {
		get {
			return PlayerPrefs.HasKey ("RatedAlready");
		}
	}
	/******* Rate Game code Completed *******/

	public void ShowToast (string msg)
	{
		CaltaVoLibHandler.Instance.ShowToast (msg);
	}

	/*============= more games popup work ============*/
	public void HandleMoreGamesDownload ()
	{
		// Rewards only once the advertised package is installed; otherwise the pending package and
		// texture stay as they were.
		if (!isGameInstalled (currentPackageMoreGame)) {
			return;
		}
		if (!PlayerPrefs.HasKey (DOWNLOADED_GAMES)) {
			PlayerPrefs.SetString (DOWNLOADED_GAMES, currentPackageMoreGame);
		} else {
			// Installed packages are kept as one '#'-separated string: "a" becomes "a#b" after b
			// is installed.
			PlayerPrefs.SetString (DOWNLOADED_GAMES, PlayerPrefs.GetString (DOWNLOADED_GAMES) + '#' + currentPackageMoreGame);
		}
		AddCoins (moreGamesPopupBundleIdsValues [currentPackageMoreGame]);
		if (moreGamesPopupBundleIdsValues [currentPackageMoreGame] > 0) {
			ShowToast ("Thank you for installing, You have earned " + moreGamesPopupBundleIdsValues [currentPackageMoreGame] + " coins");
		}
		// Clears the pending promotion so the same install cannot be rewarded twice.
		MoreGamesPopupHandler.Instance.MoreGameButton.SetActive (false);
		currentPackageMoreGame = string.Empty;
		moreGamesPopupTexture = null;
		StartCoroutine(SaveMoreGameDetails());
	}

	void OnApplicationPause (bool isPaused)
	{
		// On resume, a pending more-games install is checked, and the flag is cleared whether or
		// not a reward followed.
		if (!isPaused) {
				if (MoreGamesPopupHandler.isInstallingMoreGames && MoreGamesPopupHandler.Instance != null) {
					HandleMoreGamesDownload ();
				}
				MoreGamesPopupHandler.isInstallingMoreGames = false;
		}
	}

	/*============= more games popup work ============*/

	/*================== Video Advertisement work ====================*/
	//RewardBasedVideo
	public void ShowRewardedVideo (RewardType type)
	{
		currentRewardType = type;
		// With Unity video on top, type None tries a skippable Unity ad and other types a rewarded
		// one; a failure falls through to Vungle and then to an AdMob request.
		if (isUnityVideoOnTop) {
			//check whether video is available or not if on top
			if (type != RewardType.None ? !UnityVideoHandler.Instance.ShowRewardedAd () : !UnityVideoHandler.Instance.ShowSkippableAd ()) {
				if (!VungleAdsHandler.Instance.ShowRewardAd ()) {
					//request admob video
					AdmobHandler.Instance.RequestRewardBasedVideo ();
				}
			}
		} else {
			//request admob video
			AdmobHandler.Instance.RequestRewardBasedVideo ();
		}
	}

	/// <summary>
	/// Only a failed AdMob load acts; if Unity was on top it was already tried, so only Vungle is
	/// shown, otherwise Unity rewarded is tried before Vungle.
	/// </summary>
	private void AdmobVideoHandler (bool loaded)
	{
		if (!loaded) {
				if (isUnityVideoOnTop) {
					//show others if on top
					VungleAdsHandler.Instance.ShowRewardAd();
				} else {
					//check whether Unity is available
					if (!UnityVideoHandler.Instance.ShowRewardedAd()) {
						//show others if Unity is not available
						VungleAdsHandler.Instance.ShowRewardAd();
					}
				}
		}
	}

	public void VideoRewardSuccess ()
	{
        Debug.Log("VideoRewardSuccess here");
		// None, Coins and Unlock grant nothing here; FreeCash adds 500 coins and refreshes the
		// level-complete coin display.
		switch (currentRewardType) {
		case RewardType.None:
			break;
		case RewardType.Coins:
			break;
		case RewardType.Unlock:
			break;
		case RewardType.WatchToResume:
			if (GameController.Instance) {
				GameController.Instance.ResetLevel();
			}
			break;
		case RewardType.ThirdBike:
			if (UpgradeController_BM.obj)
			{
				UpgradeController_BM.obj.WatchVideoSuccessForThirdBike();
			}
			break;
		case RewardType.NinthBike:
			if (UpgradeController_BM.obj)
			{
				UpgradeController_BM.obj.WatchVideoSuccessForNinthBike();
			}
			break;
        case RewardType.FreeCash:
            AddCoins(500, true);
            if (GameController.Instance)
            {
                GameController.Instance.lvlCompleteScriptRef.CoinsUpdate.updateCoins();
            }
                break;
		}
		// Reset so a repeated success callback does not pay the same reward twice.
		currentRewardType = RewardType.None;
	}
	/*================== Video advertisement work ====================*/

	public void SetStatusWithDelay (ReachedPage page, float delay, int levelNum = 0)
	{
		// Defers SetStatus through the coroutine overload below, which shares the name but takes
		// the float delay.
		StartCoroutine (SetStatus (page, delay, levelNum));
	}

	IEnumerator SetStatus (ReachedPage page, float delay, int levelNum = 0)
	{
		yield return new WaitForSeconds (delay);
		SetStatus (page, levelNum);
	}

	public void SetStatus (ReachedPage page, int levelNum = 0)
	{
		//Showing Google play Sign In First Time
		if (page == ReachedPage.Menu && !PlayerPrefs.HasKey("GameOpenedForFirstTime")) {
			// Runs only on the first Menu visit, since the key written next stays in PlayerPrefs.
			PlayGamesServices.Instance.AuthenticateOrLogin(SignInEvent.None);
			PlayerPrefs.SetString("GameOpenedForFirstTime", "PlayedAlready");
		}

		// Must be set before RequestAd, which reads it to decide whether to preload.
		currentPage = page;

		ShowAds ((int)page);

		//Checking whether video can be requested
		if (canRequestAd) {
			// Skipped during a video cooldown; MakeRequestAdAvailable calls RequestAd itself when
			// the cooldown ends.
			RequestAd ();
		}

		CrashlyticsHandler.TrackEvent (page, levelNum);

		// Positive levels are logged with the level as a value; the default 0 logs the page name
		// alone.
		if (levelNum > 0) {
			FirebaseAnalyticsHandler.TrackEvent (levelNum, page.ToString ());
		}
		else {
			FirebaseAnalyticsHandler.TrackEvent (page.ToString ());
		}
	}

	public void ShowMoreGames ()
	{
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}

	private void ShowAds (int placement)
	{
		if (isPurchasedNoads ()) {
			return;
		}
		// Shared placements alternate: starting empty, a shown interstitial sets "others", and the
		// next visit plays a video and sets "admob". If no interstitial shows, the marker stays
		// and AdMob is tried again.
		if (admobPlacementsInfo.Contains (placement.ToString()) && otherAdsPlacementsInfo.Contains (placement.ToString())) {
			//check last shown ad fist
			if (alternativeAdsString == string.Empty || alternativeAdsString == "admob") {
				if (AdmobHandler.Instance.ShowIntersitial()) {
					//began with other's next time
					alternativeAdsString = "others";
				}
			} else {
				//show other ads
				if (canRequestAd){
					//choose admob next
					canRequestAd = false;
					// Marker and cooldown change only when the cooldown allows a video, so a hit
					// during cooldown stays on "others".
					alternativeAdsString = "admob";
					StartCoroutine(MakeRequestAdAvailable());
					ShowRewardedVideo(RewardType.None);
				}
			}
		} else if (admobPlacementsInfo.Contains (placement.ToString())) {
			//show admob ads
			AdmobHandler.Instance.ShowIntersitial();
		} else if (otherAdsPlacementsInfo.Contains (placement.ToString())) {
			//show other ads
			if (canRequestAd){
				// Video-only placements also respect the cooldown and show nothing during it.
				canRequestAd = false;
				StartCoroutine(MakeRequestAdAvailable());
				ShowRewardedVideo(RewardType.None);
			}
		}
	}

	public IEnumerator MakeRequestAdAvailable ()
	{
		yield return new WaitForSeconds ((float)adtoAdDelay);
		canRequestAd = true;
		RequestAd ();
	}

	private void RequestAd ()
	{
		if (isPurchasedNoads()) {
			return;
		}
		// Preloads only in game and only when AdMob is next in the rotation.
		if (currentPage == ReachedPage.InGame) {
			if (string.IsNullOrEmpty(alternativeAdsString) || alternativeAdsString == "admob") {
				AdmobHandler.Instance.RequestInterstitial ();
			} else {
				//Nothing here this will be automatically handled by Vungle
			}
		}
	}
   
}
