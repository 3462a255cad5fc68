// MainMenu, garage and store: the upgrade page with its controller and coins label, the garage stage
// (the bike model with its rider and the 3D Ride / Next_Bike / Prev_Bike buttons), the discount popup,
// the store page, and the menu's coins label. Popups and the store start closed.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void GaragePart()
	{
		UpgradePage_BikeMaster page = Add<UpgradePage_BikeMaster>();
		UpgradeController_BM ctr = Add<UpgradeController_BM>(null, page.gameObject);
		ctr.buttonSkins = new UpgradeController_BM.TypeSkins[5];
		for (int i = 0; i < 5; i++) ctr.buttonSkins[i] = new UpgradeController_BM.TypeSkins { skins = new Sprite[ArrayLength] };
		Add<CoinsStatus>("CoinsStatus2", page.gameObject);

		GameObject stage = Obj("Upgrade_Stage");
		EngineLoop.FindAny("BS_Menu").GetComponent<BS_Menu>().Upgrade_Stage = stage;
		BikeUpgrade_Menu model = Add<BikeUpgrade_Menu>(null, stage);
		Add<RBike_Upgrade>(null, model.gameObject);
		model.bikeTextures = Textures("bike");
		model.jacketTextures = Textures("jacket");
		model.helmetTextures = Textures("helmet");
		model.pantTextures = Textures("pant");
		Add<OnMouseDowns>("Ride", stage);
		ctr.nxtBtn = Add<OnMouseDowns>("Next_Bike", stage).gameObject;
		ctr.PrevBtn = Add<OnMouseDowns>("Prev_Bike", stage).gameObject;

		Add<DiscountPop_BM>(null, null, false);
		StorePage_BM store = Add<StorePage_BM>(null, null, false);
		Add<CoinsStatus>("CoinsStatus3", store.gameObject);
		Add<StoreManager>();
		Add<CoinsStatus>();
	}

	static Texture[] Textures(string name)
	{
		Texture[] t = new Texture[ArrayLength];
		for (int i = 0; i < t.Length; i++) t[i] = new Texture2D(2, 2) { name = name + (i + 1) };
		return t;
	}
}
