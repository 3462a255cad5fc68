// Stand-in for the Google Play Games plug-in (GooglePlayGames namespaces): only the types and calls that
// the game names. Setting the platform up prints what it would do; sign-in, scores and achievements go
// through the engine stand-in's Social, as PlayGamesServices calls them.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration)
		{
			Debug.Log("[play games] platform initialized");
		}

		public static PlayGamesPlatform Activate()
		{
			Debug.Log("[play games] platform activated");
			return new PlayGamesPlatform();
		}
	}

	internal interface TokenClient
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	internal class PlatformConfiguration
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}

	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}

	public class PlayerStats
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}
