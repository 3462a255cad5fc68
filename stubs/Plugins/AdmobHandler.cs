// Stand-in for the AdMob ads handler script (Google mobile ads): interstitials and rewarded videos as
// AdsManager uses them. Ads are "shown" by printing them; a requested rewarded video loads (fires
// VideoAdLoadStatusEvent with true), is shown, and the next frame reports its reward to AdsManager.
using System;
using UnityEngine;

public class AdmobHandler : PluginObject<AdmobHandler>
{
	public static event Action<bool> VideoAdLoadStatusEvent;

	public static AdmobHandler Instance { get { return Kept; } }

	public void RequestInterstitial()
	{
		Debug.Log("[ads] admob interstitial requested");
	}

	public bool ShowIntersitial()
	{
		Debug.Log("[ads] admob interstitial shown");
		return true;
	}

	public void RequestRewardBasedVideo()
	{
		Debug.Log("[ads] admob rewarded video requested");
		if (VideoAdLoadStatusEvent != null)
			VideoAdLoadStatusEvent(true);
		ShowRewarded("admob");
	}
}
