// MainMenu, garage and store: the upgrade page and its controller, the garage model, the discount
// popup, the store page and the coins label.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void GaragePart()
	{
		Add<UpgradePage_BikeMaster>();
		Add<UpgradeController_BM>();
		Add<BikeUpgrade_Menu>();
		Add<RBike_Upgrade>();
		Add<DiscountPop_BM>();
		Add<StorePage_BM>();
		Add<StoreManager>();
		Add<CoinsStatus>();
	}
}
