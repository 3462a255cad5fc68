// Stand-in for the Unity Ads video handler script: ShowRewardedAd and ShowSkippableAd as AdsManager
// calls them. A video is "shown" by printing it; a rewarded one reports its reward to AdsManager the
// next frame.
using UnityEngine;

public class UnityVideoHandler : PluginObject<UnityVideoHandler>
{
	public static UnityVideoHandler Instance { get { return Kept; } }

	public bool ShowRewardedAd()
	{
		ShowRewarded("unity");
		return true;
	}

	public bool ShowSkippableAd()
	{
		Debug.Log("[ads] unity skippable video shown");
		return true;
	}
}
