/*
 * Tracks a daily coin reward using a saved timestamp and a day counter in PlayerPrefs. StartTimer
 * stores the current time in invariant culture, and GetFromLastTimer measures how long ago that
 * was. CheckDailyCoins previews the reward, while AddDailyCoins pays it, advances "DayKey" and
 * restarts the timer.
 */
using UnityEngine;
using System; 
using System.Globalization;
using  UnityEngine.UI;
public class DailyBonusTimer : MonoBehaviour {

	private static string keyy = "DailyCoins";
	/// <summary>
	/// There are fifteen entries, but only indexes 0 to 7 are read, because payouts stop once
	/// DayKey exceeds 7.
	/// </summary>
	private static int[]  daycoins = new int[]{ 500 , 500 , 500 ,500 ,500 , 500 , 500 , 500, 500 , 500 ,500 ,500 ,500 ,500 ,500};
     private static DateTime lasttime;
     TimeSpan currentdiff;
	private static string levelkey = "RLevelCoin";

	// Use this for initialization
	void Start () {
	
	}
	void Testprint()
	{
	print("Check:"+DailyBonusTimer.CheckDailyCoins());
	}

    public static void StartTimer() //Called when level is started/game is started
     {
		lasttime = DateTime.Now;
		PlayerPrefs.SetString(keyy,lasttime.ToString(CultureInfo.InvariantCulture)); //save for later retreive  

     }

    public static TimeSpan GetFromLastTimer() //difference  between current time and last saved time
     {
		string savedtime  = "n";
		TimeSpan currentdiff = new TimeSpan();
		Debug.Log ("--Has keyy " + PlayerPrefs.HasKey (keyy));
		if (PlayerPrefs.HasKey(keyy))
		{
			savedtime = PlayerPrefs.GetString(keyy);
			DateTime lastdate = DateTime.Parse(savedtime, CultureInfo.InvariantCulture);
			currentdiff = DateTime.Now - lastdate;
		}
		else
		{
		}

		// With no saved time this returns a zero span, so a first claim never also takes the
		// one-day branch.
		return currentdiff;
     }

	public static int CheckDailyCoins()
	{
		int val = 0;
		TimeSpan totaldiff = GetFromLastTimer ();

		if(PlayerPrefs.GetInt("DayKey",0) > 7)
		{
			return val;
		}

		if(!PlayerPrefs.HasKey(keyy)) // no saved time yet: the first day
		{
			val=daycoins[0];
		}

		if (totaldiff.Days >= 1)
		{
			int day = 	PlayerPrefs.GetInt("DayKey",0);
			val=daycoins[day];
		}

		return val;
	}

	public static int AddDailyCoins()
	{
		int val = 0;
		TimeSpan totaldiff = GetFromLastTimer ();

		if(PlayerPrefs.GetInt("DayKey",0) > 7)
		{
			return val;
		}
		
		if(!PlayerPrefs.HasKey(keyy)) // no saved time yet: the first day
		{
			PlayerPrefs.SetInt("DayKey",0);
			val=daycoins[0];
			PlayerPrefs.SetInt("DayKey",1);
			StartTimer();
		}
		
		// Example: with DayKey at 3 and 26 hours since the last claim, this pays daycoins[3], sets
		// DayKey to 4 and restarts the timer. DayKey 7 pays and moves to 8, after which calls
		// return 0.
		if (totaldiff.Days >= 1)
		{
			int day = 	PlayerPrefs.GetInt("DayKey",0);
			val=daycoins[day];
			PlayerPrefs.SetInt("DayKey",day+1);
			StartTimer();
		}
		
		return val;
	}
	
	public static int GetCurrentDay()
	{
		return PlayerPrefs.GetInt("DayKey");
	}

}
