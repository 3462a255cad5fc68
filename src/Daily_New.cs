/*
 * Decides whether the daily challenge can be played, using a deadline stored under
 * PlayerPrefManager.dailyCTime, and shows the time left when it can't. Enabling checks the
 * deadline without changing it. ValidateDailyTime with played set to true, as called when the
 * challenge starts, sets the next deadline one day ahead once the old one has passed.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.UI;

public class Daily_New : MonoBehaviour {
	

	public Text timeTxt;

	System.TimeSpan remainingTime;

	void OnEnable()
	{
		CheckAvailability ();
	}
		
	void CheckAvailability()
	{
		Debug.Log ("---  "+PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime,""));
		//If first time, the challenge is available
		if(PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime,"") == "")
		{
			DailyChallengeTimer.DailyChallangeActive = true;
		}
		else
		{
			
			DateTime oldDate = DateTime.Parse (PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime, ""), CultureInfo.InvariantCulture);

			ValidateDailyTime (false);
		}
	}

	public void ValidateDailyTime(bool played = true)
	{
		string dtime = string.Empty;

		if(!PlayerPrefManager.hasKey(PlayerPrefManager.dailyCTime))
		{
			// With no deadline yet, one is stored a day ahead, so this check finds about 24 hours
			// left and marks the challenge unavailable.
			PlayerPrefManager.setStrVal (PlayerPrefManager.dailyCTime, DateTime.Now.AddDays (1).ToString (CultureInfo.InvariantCulture));
			dtime = PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime, "");
		}
		else
		{
			dtime = PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime, "");
		}

		DateTime oldDate = DateTime.Parse(dtime, CultureInfo.InvariantCulture);

		remainingTime = oldDate - DateTime.Now;

		Debug.Log (" remainig time span " + remainingTime + " Days" +remainingTime.Days +" hrs "+remainingTime.TotalHours);
		//If the time is over, unlock challange; playing it starts the next day's wait
		if(remainingTime.TotalHours <= 0)
		{
			DailyChallengeTimer.DailyChallangeActive = true;
			if (played)
				PlayerPrefManager.setStrVal (PlayerPrefManager.dailyCTime, DateTime.Now.AddDays (1).ToString (CultureInfo.InvariantCulture));
		}						
		else
		{
			DailyChallengeTimer.DailyChallangeActive = false;
			//Calculate remaining time
			timeTxt.text = remainingTime.Hours+":"+remainingTime.Minutes+":"+remainingTime.Seconds;
			
		}
	}
}
