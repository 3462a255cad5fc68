// Stand-in for the Vungle ads handler script: ShowRewardAd as AdsManager calls it. The video is
// "shown" by printing it and reports its reward to AdsManager the next frame.
using UnityEngine;

public class VungleAdsHandler : MonoBehaviour
{
	static VungleAdsHandler _instance;
	bool rewardPending;

	public static VungleAdsHandler Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<VungleAdsHandler>();
			if (_instance == null)
			{
				GameObject go = new GameObject("VungleAdsHandler");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<VungleAdsHandler>();
			}
			return _instance;
		}
	}

	public bool ShowRewardAd()
	{
		Debug.Log("[ads] vungle rewarded video shown");
		rewardPending = true;
		return true;
	}

	void Update()
	{
		if (!rewardPending)
			return;
		rewardPending = false;
		Debug.Log("[ads] vungle rewarded video watched to the end");
		if (AdsManager.Instance != null)
			AdsManager.Instance.VideoRewardSuccess();
	}
}
