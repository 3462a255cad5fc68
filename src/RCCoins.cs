/*
 * Works out coin rewards kept in PlayerPrefs: a daily reward whose size grows with the day count,
 * and a one-time reward for each newly reached level. keyy holds the last claim time as an
 * invariant-culture string, and BikeDay indexes daycoins. CheckDailyCoins previews the daily
 * amount without saving anything. AddDailyCoins pays out, advances BikeDay and restarts the timer.
 */
using UnityEngine;
using System;
using System.Globalization;

public class RCCoins : MonoBehaviour {
	
	static DateTime lasttime;

	TimeSpan currentdiff;

	void Start () {
	
	}
	
	static string keyy="RCcoins";
	
	/// <summary>
	/// Indexed by BikeDay; once BikeDay passes 7, both daily methods return 0, so each index from 0
	/// to 7 can be reached.
	/// </summary>
	static int[] daycoins = new int[]{1000,2000,2500,3000,3500,4000,4500,5000};
	
	void Testprint()
	{
		print("Check:"+CheckDailyCoins());
	}
	
	// start the timer for daily coins
	public static void StartTimer()
	{
		
		lasttime = DateTime.Now;
		PlayerPrefs.SetString(keyy,lasttime.ToString(CultureInfo.InvariantCulture));
		
	}
	
	// fetch from last timer 
	public static TimeSpan GetFromLastTimer()
	{
		string savedTime = "n";
		
		// If nothing is saved, the elapsed span stays zero, so the one-day branch cannot fire on
		// first use.
		TimeSpan elapsed = new TimeSpan();
		if(PlayerPrefs.HasKey(keyy))
		{
			savedTime = PlayerPrefs.GetString(keyy);
			DateTime lastDate = DateTime.Parse(savedTime, CultureInfo.InvariantCulture);
			elapsed = DateTime.Now - lastDate;
		}else
		{
			print("Not saved time..");
		}

		return elapsed;
		
	}
	static string levelkey = "RLevelCoin";
	
	public static int CheckDailyCoins()
	{
		int adding = 0;
		TimeSpan elapsed = GetFromLastTimer();
		if(PlayerPrefs.GetInt("BikeDay",0)> 7)
		{
			return adding;
			
		}

		if(!PlayerPrefs.HasKey(keyy)) // no saved time yet: the first day
		{
			adding = daycoins[0];
		}
		
		// For example, a claim saved 30 hours ago with BikeDay 3 gives elapsed.Days 1 and pays
		// 3000.
		if(elapsed.Days >= 1)
		{
			int day = PlayerPrefs.GetInt("BikeDay",0);
			
			adding = daycoins[day];
		}
		
		
		return adding;
	}
	
	public static int AddDailyCoins()
	{
		int adding = 0;
		TimeSpan elapsed = GetFromLastTimer();
		
		if(PlayerPrefs.GetInt("BikeDay",0)> 7)
		{
			
			
			return adding;
			
		}
		
		if(!PlayerPrefs.HasKey(keyy)) // no saved time yet: the first day
		{
			
			// On first use the player gets daycoins[0] = 1000, BikeDay is set to 1 and the timer
			// starts, so day 1 pays 2000 at least a day later.
			PlayerPrefs.SetInt("BikeDay",0);
			adding = daycoins[0];
			
			
			PlayerPrefs.SetInt("BikeDay",1);
			
			StartTimer();
		}
		
		if(elapsed.Days >= 1)
		{
			int day = PlayerPrefs.GetInt("BikeDay",0);
			
			adding = daycoins[day];
			
			PlayerPrefs.SetInt("BikeDay",day+1);
			
			StartTimer();
		}
		
		return adding;
	}
	
	public static int GetCurrentDay()
	{
		return PlayerPrefs.GetInt("BikeDay");
	}


	public static int AddLevelCoins(int levelno)
	{
		int levelvalue = -1;

		int addingval = 0;

		// levelkey stores the highest level already rewarded, and it starts at 0.
		if(!PlayerPrefs.HasKey(levelkey))
		{
			PlayerPrefs.SetInt(levelkey,0);
		}

		levelvalue = PlayerPrefs.GetInt(levelkey);


		// Only a level above the stored one pays. Finishing level 5 with 3 stored pays 2000 and
		// stores 5, while replaying level 4 afterwards pays 0. Levels below 1 never pay.
		if(levelno == 1 && levelvalue < levelno)
		{
			addingval = 1000;
			PlayerPrefs.SetInt(levelkey,levelno);
		}


		if(levelno == 2 && levelvalue < levelno)
		{
			addingval = 1500;
			PlayerPrefs.SetInt(levelkey,levelno);
		}


		if(levelno >= 3 && levelno <=10 && levelvalue < levelno)
		{
			addingval = 2000;
			PlayerPrefs.SetInt(levelkey,levelno);
		}


		if(levelno > 10 && levelvalue < levelno)
		{
			addingval = 2500;
			PlayerPrefs.SetInt(levelkey,levelno);
		}


		return addingval;
	}
}
