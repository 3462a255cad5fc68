// Stand-in for the local push notification plug-in as DailyBonus calls it: mee is the plug-in's object
// (made on first use), and ShowwklylNotification prints the reminder it would schedule.
using UnityEngine;

public class PushNotificator : PluginObject<PushNotificator>
{
	public static PushNotificator mee { get { return Kept; } }

	/// Schedules the reminder notification after the given delay.
	public static void ShowwklylNotification(int seconds)
	{
		Debug.Log("[push] reminder notification scheduled, delay " + seconds);
	}
}
