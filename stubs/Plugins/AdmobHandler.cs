// Stand-in for the AdMob ads handler script (Google mobile ads): interstitials and rewarded videos as
// AdsManager uses them. Ads are "shown" by printing them; a requested rewarded video loads (fires
// VideoAdLoadStatusEvent with true), is shown, and the next frame reports its reward to AdsManager.
using System;
using UnityEngine;

public class AdmobHandler : MonoBehaviour
{
	public static event Action<bool> VideoAdLoadStatusEvent;

	static AdmobHandler _instance;
	bool rewardPending;

	public static AdmobHandler Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<AdmobHandler>();
			if (_instance == null)
			{
				GameObject go = new GameObject("AdmobHandler");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<AdmobHandler>();
			}
			return _instance;
		}
	}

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
		Debug.Log("[ads] admob rewarded video shown");
		rewardPending = true;
	}

	void Update()
	{
		if (!rewardPending)
			return;
		rewardPending = false;
		Debug.Log("[ads] admob rewarded video watched to the end");
		if (AdsManager.Instance != null)
			AdsManager.Instance.VideoRewardSuccess();
	}
}
