// Stand-in for the more-games popup handler script (cross-promotion popup): the members AdsManager uses.
// isInstallingMoreGames is set while a promoted game is being installed; MoreGameButton is the
// popup's button, an Inspector field that the scene fills (none here unless the host sets one).
using UnityEngine;

public class MoreGamesPopupHandler : PluginObject<MoreGamesPopupHandler>
{
	public static bool isInstallingMoreGames;
	public GameObject MoreGameButton;

	public static MoreGamesPopupHandler Instance { get { return Kept; } }
}
