// Stand-in for the local push notification plug-in as DailyBonus calls it: mee is the plug-in's object
// (made on first use), and ShowwklylNotification prints the reminder it would schedule.
using UnityEngine;

public class PushNotificator : MonoBehaviour
{
	static PushNotificator _mee;

	public static PushNotificator mee
	{
		get
		{
			if (_mee == null)
				_mee = FindObjectOfType<PushNotificator>();
			if (_mee == null)
			{
				GameObject go = new GameObject("PushNotificator");
				DontDestroyOnLoad(go);
				_mee = go.AddComponent<PushNotificator>();
			}
			return _mee;
		}
	}

	/// Schedules the reminder notification after the given delay.
	public static void ShowwklylNotification(int seconds)
	{
		Debug.Log("[push] reminder notification scheduled, delay " + seconds);
	}
}
