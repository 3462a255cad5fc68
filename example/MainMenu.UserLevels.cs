// MainMenu, user-level pages: user levels, create, created and downloaded levels (with the levels server's
// top list), profile. Typing in a field: `send NameInput set_text NAME` (its change calls the page's check).
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static void UserLevelPagesPart()
	{
		// KeptLevelParser returns at once when LevelParser.mee is already set, so a parser kept
		// from Premenu or a user-level scene is reused here and no second one is added.
		KeptLevelParser();
		UserLevels_BM user = Add<UserLevels_BM>();
		user.userLevelsPop = Obj("UserLevelsPage", user.gameObject, false);

		CreatedLevels_BM created = Add<CreatedLevels_BM>(active: false);
		user.createPop1 = created.gameObject;
		// The list's tile is built with EngineLoop.NewAsset and carries prevCreated; it is one of
		// the three tile objects handed to Fill at the end of this method.
		SlidercreatelvlControlHorizontal list = Add<SlidercreatelvlControlHorizontal>(null, created.gameObject);
		list.refObj = EngineLoop.NewAsset("CreatedLevelTile");
		list.refObj.AddComponent<prevCreated>();

		CreateNewLevel_BM create = Add<CreateNewLevel_BM>(active: false);
		user.createPop2 = create.gameObject;
		create.distanceBtns = new[] { Btn("Distance250", create.gameObject), Btn("Distance500", create.gameObject), Btn("Distance1000", create.gameObject) };
		create.inputVal = Add<InputField>("NameInput", create.gameObject);
		// The listener ignores the typed string and reruns the page's check on every change of
		// NameInput.
		create.inputVal.onValueChanged.AddListener(s => create.checkToactivateCreateBtn());
		create.createLvlBtn = Btn("CreateButton", create.gameObject);
		// CreateButton starts disabled, so it can only become usable after a value change in
		// NameInput runs checkToactivateCreateBtn.
		create.createLvlBtn.interactable = false;

		DownloadLevels_BM download = Add<DownloadLevels_BM>(active: false);
		user.downloadPop = download.gameObject;
		download.inputText = Add<InputField>("CodeInput", download.gameObject);
		download.inputText.onValueChanged.AddListener(s => download.checkToActivate());
		download.submitBtn = Btn("SubmitButton", download.gameObject);
		// As with CreateButton, SubmitButton stays disabled until a change in CodeInput runs
		// checkToActivate.
		download.submitBtn.interactable = false;
		SliderControlHorizontal downloaded = Add<SliderControlHorizontal>(null, download.gameObject);
		downloaded.refObj = EngineLoop.NewAsset("DownloadedLevelTile");
		downloaded.refObj.AddComponent<prevDonloaded>();
		SliderControlVertical top = Add<SliderControlVertical>(null, download.gameObject);
		top.rows = 2;
		top.refObj = EngineLoop.NewAsset("TopLevelTile");
		// Each top-list tile template gets UserLevel_BM, whose tick child starts inactive.
		top.refObj.AddComponent<UserLevel_BM>().tick = Obj("tick", top.refObj, false);
		top.sortListObject = Obj("SortList", download.gameObject);
		Btn("TopTab", top.sortListObject);
		Btn("NewTab", top.sortListObject);
		Add<MironoJsonListParser>(null, download.gameObject);

		Add<Profile_BM>(active: false);
		// All three tile templates go to Fill together.
		Fill(list.refObj, downloaded.refObj, top.refObj);
	}
}
