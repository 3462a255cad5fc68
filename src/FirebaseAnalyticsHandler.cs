/*
 * Prepares Firebase and logs analytics events. Start checks dependencies and, when they are
 * missing, asks Firebase to fix them and checks again in the continuation. Only an available
 * result leads to InitializeFirebase, which enables collection, sets the sign-up property and logs
 * a login. The static TrackEvent overloads and AchievementUnlocked log directly and do not wait
 * for this setup.
 */
using UnityEngine;
using Firebase.Analytics;

public class FirebaseAnalyticsHandler : MonoBehaviour {
	/// <summary>
	/// Counts as unavailable until Start records the real check result.
	/// </summary>
	Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;
	// Use this for initialization

	void Start () {
		dependencyStatus = Firebase.FirebaseApp.CheckDependencies();
		if (dependencyStatus != Firebase.DependencyStatus.Available) {
			Firebase.FirebaseApp.FixDependenciesAsync().ContinueWith(task => {
				dependencyStatus = Firebase.FirebaseApp.CheckDependencies();
				if (dependencyStatus == Firebase.DependencyStatus.Available) {
					InitializeFirebase();
				} else {
					Debug.LogError(
						"Could not resolve all Firebase dependencies: " + dependencyStatus);
				}
			});
		} else {
			InitializeFirebase();
		}
	}

	/*******************************/
	// Setup Firebase Event Listeners //
	void InitializeFirebase() {

		Debug.Log("Enabling data collection.");
		Firebase.Analytics.FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
		
		Debug.Log("Set user properties.");
		// Set the user's sign up method.
		Firebase.Analytics.FirebaseAnalytics.SetUserProperty(
			Firebase.Analytics.FirebaseAnalytics.UserPropertySignUpMethod,
			"Google");

		AnalyticsLogin ();
	}

	public void AnalyticsLogin()
	{
		Debug.Log("Logging a login event.");
			Firebase.Analytics.FirebaseAnalytics.LogEvent(
				Firebase.Analytics.FirebaseAnalytics.EventLogin);
	}

	//track level event
	public static void TrackEvent(string eventName)
	{
		FirebaseAnalytics.LogEvent (eventName);
	}

	//track level event
	public static void TrackEvent(int reachedLevel, string status)
	{
		// Logs "player_status" with the status as parameter name and the level as value; e.g.
		// level 4 and "LevelComplete" give LevelComplete=4.
		Firebase.Analytics.FirebaseAnalytics.LogEvent(
			"player_status",
			status,
			reachedLevel);
	}

	public static void TrackEvent (string storeId, string status)
	{
		// Logs "store_inapp" with a parameter named by storeId that holds status.
		FirebaseAnalytics.LogEvent("store_inapp", storeId, status);
	}

	/*******************************/
	/// <summary>
	/// When Achievement is un locked
	/// </summary>
	public static void AchievementUnlocked()
	{
		FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventUnlockAchievement);
	}
}
