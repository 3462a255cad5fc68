// Stand-in for the Vungle ads handler script: ShowRewardAd as AdsManager calls it. The video is
// "shown" by printing it and reports its reward to AdsManager the next frame.
using UnityEngine;

public class VungleAdsHandler : PluginObject<VungleAdsHandler>
{
	public static VungleAdsHandler Instance { get { return Kept; } }

	public bool ShowRewardAd()
	{
		ShowRewarded("vungle");
		return true;
	}
}
