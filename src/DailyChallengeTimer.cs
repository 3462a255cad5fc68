/*
 * Holds the shared DailyChallangeActive flag and a helper that saves and reads back a timestamp
 * for the daily challenge. StartTimer stores the current time as a string in the current culture,
 * and GetFromLastTimer parses it back, giving a zero span when nothing was saved. IsDayChanged
 * returns false whatever that span is.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;

public class DailyChallengeTimer : MonoBehaviour {


	int remainingTime = 23;
	int remainingMinutes = 60;
	int remainingDay = 1;
	public static DailyChallengeTimer mee;
	public static bool DailyChallangeActive = true; 
	static string keyy = "DailyChallangeCoins";
	int dailyTime;
	static DateTime lasttime;
	TimeSpan currentdiff;
	
	// Use this for initialization
	void Start () {
		mee = this;
	}

	public void validateDailyChallange()
	{
	}

	public static void StartTimer()
	{
		lasttime = DateTime.Now;
		PlayerPrefs.SetString(keyy,lasttime.ToString()); //save for later retreive  
	}

	public static TimeSpan GetFromLastTimer()
	{
		string savedtime  = "n";
		TimeSpan currentdiff = new TimeSpan();

		if (PlayerPrefs.HasKey(keyy))
		{
			savedtime = PlayerPrefs.GetString(keyy);
			DateTime lastdate = DateTime.Parse(savedtime);
			currentdiff = DateTime.Now - lastdate;
		}
		else
		{
			print("Not saved time..");
		}
		
		return currentdiff;
	}

	public static bool IsDayChanged()
	{   
		TimeSpan totaldiff = GetFromLastTimer ();
		return false;
	}
}
