// Stand-in for the device bridge plug-in (native Android toasts, alert dialogs, sharing and the
// installed-app check) as AdsManager and FacebookHandler call it. Each call prints what the device
// would show. An alert is answered like a dismissed dialog: "no" goes back to AdsManager's
// AlertCallback message (the host can answer "yes" itself with: send <AdsManager object> AlertCallback yes).
using UnityEngine;

public class CaltaVoLibHandler
{
	public static readonly CaltaVoLibHandler Instance = new CaltaVoLibHandler();

	public void ShowToast(string msg)
	{
		Debug.Log("[device] toast: " + msg);
	}

	public void ShowAlert(string title, string msg, string yesButtonName, string noButtonName, bool withEditText)
	{
		Debug.Log("[device] alert " + title + ": " + msg + " [" + yesButtonName + "] [" + noButtonName + "]" + (withEditText ? " with a text field" : "") + " -> no");
		if (AdsManager.Instance != null)
			AdsManager.Instance.gameObject.SendMessage("AlertCallback", "no");
	}

	public void FBShare(string title, string url)
	{
		Debug.Log("[device] share " + title + ": " + url);
	}

	public bool IsGameInstalled(string packageName)
	{
		return false;
	}
}
