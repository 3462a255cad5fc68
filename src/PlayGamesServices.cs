using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

#if UNITY_IPHONE
using UnityEngine.SocialPlatforms.GameCenter;
#endif

public class PlayGamesServices : MonoBehaviour
{

	private static PlayGamesServices _instance;

	public static PlayGamesServices Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<PlayGamesServices> ();
			}
			return _instance;
		}
	}
	// Use this for initialization
	void Awake ()
	{
		_instance = this;
	}

	void Start ()
	{
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().Build ();
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.Activate ();

		SignIn ();

	}
	void SignIn ()
	{
		Social.localUser.Authenticate ((bool success) => {

			return;
		});
	}

	public void Call_GPAuthenticate ()
	{

		if (IsSignedIn () == false)
			SignIn ();
	}

	public void Logout ()
	{

	}

	public bool IsSignedIn ()
	{
		return Social.localUser.authenticated;
	}

	public void ShowLeaderBoard ()
	{
		if (IsSignedIn ()) {
			Social.ShowLeaderboardUI ();
		} else {
			SignIn ();
		}
	}

	// The engine's Social API has one leaderboard screen, so the id picks nothing.
	public void ShowLeaderBoard (string leaderBoardId)
	{
		ShowLeaderBoard ();
	}

	public void AuthenticateOrLogin (SignInEvent signInEvent)
	{
		SignIn ();
	}

	public void ShowAcheivements ()
	{
		if (IsSignedIn ()) {
			Social.ShowAchievementsUI ();
		} else {
			SignIn ();
		}
	}

	public void PushScoreToLeaderBoard (long score, string leaderBoardId)
	{
		Social.ReportScore (score, leaderBoardId, delegate(bool success) {

			return;
		});
	}


	public void UnlockAchievement (int id)
	{
		Social.ReportProgress (AdsManager.Instance.achievementIDs [id], 100.0f, delegate(bool success) {

			return;
		});
	}
}
