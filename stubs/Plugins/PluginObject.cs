// Shared by the plug-in stand-ins (no plug-in type of its own): Kept is a plug-in's object, found in the
// scene or made on first use and kept across scenes; a rewarded video that an ad stand-in shows reports
// its reward to AdsManager the next frame.
using UnityEngine;

public abstract class PluginObject<T> : MonoBehaviour where T : PluginObject<T>
{
	static T _kept;
	string rewardingNetwork;

	protected static T Kept
	{
		get
		{
			if (_kept == null)
				_kept = FindObjectOfType<T>();
			if (_kept == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				_kept = go.AddComponent<T>();
			}
			return _kept;
		}
	}

	protected void ShowRewarded(string network)
	{
		Debug.Log("[ads] " + network + " rewarded video shown");
		rewardingNetwork = network;
	}

	void Update()
	{
		if (rewardingNetwork == null)
			return;
		Debug.Log("[ads] " + rewardingNetwork + " rewarded video watched to the end");
		rewardingNetwork = null;
		if (AdsManager.Instance != null)
			AdsManager.Instance.VideoRewardSuccess();
	}
}
