// Stand-in for the engine's Social API (sign-in, scores, achievements): a local player who signs in at
// once; reports and screens are printed and answered with success.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get; internal set; }
			public void Authenticate(Action<bool> callback)
			{
				if (!authenticated) Debug.Log("Social: signed in");
				authenticated = true;
				callback?.Invoke(true);
			}
		}

		static readonly LocalUser s_user = new LocalUser();
		public static ILocalUser localUser { get { return s_user; } }
		internal static void Reset() { s_user.authenticated = false; }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Social: score " + score + " reported to " + board);
			callback?.Invoke(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Social: achievement " + achievementID + " progress " + progress);
			callback?.Invoke(true);
		}

		public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard screen"); }
		public static void ShowAchievementsUI() { Debug.Log("Social: achievements screen"); }
	}
}
