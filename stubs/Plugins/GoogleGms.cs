// Stand-in for the Android Google Play services bindings (Com.Google.Android.Gms namespaces): only the
// types that the game's Com/ interfaces name, with no members (nothing calls them).
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats
	{
	}

	public class Stats_LoadPlayerStatsResultObject
	{
	}
}
