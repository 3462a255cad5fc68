// Stand-in for the Unity Ads video handler script: ShowRewardedAd and ShowSkippableAd as AdsManager
// calls them. A video is "shown" by printing it; a rewarded one reports its reward to AdsManager the
// next frame.
using UnityEngine;

public class UnityVideoHandler : MonoBehaviour
{
	static UnityVideoHandler _instance;
	bool rewardPending;

	public static UnityVideoHandler Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<UnityVideoHandler>();
			if (_instance == null)
			{
				GameObject go = new GameObject("UnityVideoHandler");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<UnityVideoHandler>();
			}
			return _instance;
		}
	}

	public bool ShowRewardedAd()
	{
		Debug.Log("[ads] unity rewarded video shown");
		rewardPending = true;
		return true;
	}

	public bool ShowSkippableAd()
	{
		Debug.Log("[ads] unity skippable video shown");
		return true;
	}

	void Update()
	{
		if (!rewardPending)
			return;
		rewardPending = false;
		Debug.Log("[ads] unity rewarded video watched to the end");
		if (AdsManager.Instance != null)
			AdsManager.Instance.VideoRewardSuccess();
	}
}
