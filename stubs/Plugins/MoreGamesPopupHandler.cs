// Stand-in for the more-games popup handler script (cross-promotion popup): the members AdsManager uses.
// isInstallingMoreGames is set while a promoted game is being installed; MoreGameButton is the
// popup's button, an Inspector field that the scene fills (none here unless the host sets one).
using UnityEngine;

public class MoreGamesPopupHandler : MonoBehaviour
{
	public static bool isInstallingMoreGames;
	public GameObject MoreGameButton;

	static MoreGamesPopupHandler _instance;

	public static MoreGamesPopupHandler Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<MoreGamesPopupHandler>();
			if (_instance == null)
			{
				GameObject go = new GameObject("MoreGamesPopupHandler");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<MoreGamesPopupHandler>();
			}
			return _instance;
		}
	}
}
