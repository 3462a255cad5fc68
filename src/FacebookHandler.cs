/*
 * Wraps native sharing: one overload shares the game link and schedules the share reward, the
 * other shares given content.
 */
using UnityEngine;

public class FacebookHandler : MonoBehaviour {
	private static FacebookHandler _instance;
	public static FacebookHandler Instance
	{
		get 
		{
			if(_instance == null)
			{ _instance = FindObjectOfType<FacebookHandler> (); }
			return _instance;
		}
	}

	void Awake ()
	{
		_instance = this;
	}

	public void Share()
	{
		CaltaVoLibHandler.Instance.FBShare(Application.productName, AdsManager.Instance.shareUrl);
        // ShareCallback is invoked by name two seconds later, so renaming it breaks this silently.
        AdsManager.Instance.Invoke("ShareCallback",2f);
	}

	public void Share (string title, string url, string description = null)
	{
		if (string.IsNullOrEmpty (description)) {
			CaltaVoLibHandler.Instance.FBShare(title, url);
		} else {
			// The description is appended after a tab inside the url argument.
			CaltaVoLibHandler.Instance.FBShare(title, url + "\t" + description);
        }
	}
}
