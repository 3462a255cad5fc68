// The older menu: the Premenu title scene (with LevelParser, kept from here on, and its update popup) and
// the Menu scene (class Menu: GUITexture buttons in screen units, hit by `click X Y` at x*1280, y*720;
// its panels, the user-level popups, photos and a page of UI effects).
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static void Premenu()
	{
		MainCamera();
		Add<Premenu>().gameObject.AddComponent<AudioSource>();
		Gui("Title", null, 0.5f, 0.6f, 400, 120).color = new Color(0.5f, 0.5f, 0.5f, 0f);
		KeptLevelParser();
		Fill();
	}

	static void OldMenu()
	{
		MainCamera();
		Add<Menu>().gameObject.AddComponent<AudioSource>();
		Add<GUIText>("Earnedcash").transform.position = new Vector3(0.9f, 0.95f, 0);
		Add<GUIText>("Cost").transform.position = new Vector3(0.8f, -0.5f, 0);
		Gui("Buy", null, 0.8f, -0.5f, 120, 50);
		Gui("Bikedetails", null, 0.8f, -0.5f, 200, 100);
		Menu_Vallavex v = Add<Menu_Vallavex>();
		v.menuPanel = Obj("Menupanel");
		v.levelSelection = Obj("Levelselection");
		for (int i = 1; i <= 13; i++) Gui("Level" + i, v.levelSelection, 0.06f * i, 0.5f);
		v.upgradePage = Panel("Upgradepage");
		string[] rows = { "Bike", "Helmet", "Jacket", "Pack", "Paint" };
		for (int r = 0; r < 5; r++)
			for (int i = 1; i <= 9; i++) Gui(rows[r] + i, v.upgradePage, 0.07f * i, 0.85f - 0.15f * r);
		biketexturechange bike = Add<biketexturechange>("BikeBody");
		bike.transform.position = new Vector3(2, 0, 5);
		bike.gameObject.AddComponent<adjustToScreen>().ShouldScale = true;
		bike.bikeTextures = Looks("Bike");
		Obj("Bikeparticlepos");
		Helmetchange rider = Add<Helmetchange>("Helmetobj");
		rider.helmetTextures = Looks("Helmet");
		rider.jerseyTextures = Looks("Jacket");
		rider.trouserTextures = Looks("Paint");

		// The user-level popup (UserlvlBtns), its download and create popups.
		v.userlvlPopup = Panel("Userlvlpopup");
		Add<UserlvlBtns>(null, v.userlvlPopup);
		Gui("uselvlpopupclose", v.userlvlPopup, 0.9f, 0.9f);
		Gui("Download", v.userlvlPopup, 0.3f, 0.2f, 160, 60);
		Gui("create", v.userlvlPopup, 0.6f, 0.2f, 160, 60);
		Gui("nextDownTabs", v.userlvlPopup, 0.95f, 0.7f);
		Gui("prevDownTabs", v.userlvlPopup, 0.05f, 0.7f);
		Gui("popupTop", v.userlvlPopup, 0.5f, 0.95f, 20, 20);
		Gui("popupDown", v.userlvlPopup, 0.5f, 0.05f, 20, 20);
		Gui("popupBgBottom", v.userlvlPopup, 0.5f, 0.01f, 20, 10);
		for (int g = 1; g <= 2; g++)
		{
			GameObject group = Obj("Group" + g, v.userlvlPopup);
			group.transform.localPosition = new Vector3(g == 1 ? 0.1282493f : 1.19058f, 0, 0);
			for (int i = 1; i <= 5; i++) Gui("downTab" + (i + 5 * g - 5), group, 0.15f * i - 0.1f, 0.7f);
		}
		SliderControlVertical list = Add<SliderControlVertical>(null, v.userlvlPopup);
		list.refObj = Obj("Tile", list.gameObject, false);
		list.refObj.AddComponent<Tile>().srNoTxt = Add<Text>("srNoTxt", list.refObj);

		v.downloadlvlPopup = Panel("Downloadlvlpopup");
		Gui("Downloadlvlbtn", v.downloadlvlPopup, 0.5f, 0.4f, 160, 60).gameObject.AddComponent<Downloadlvlbtn>().username_style = new GUIStyle();
		Gui("Downloadlvlback", v.downloadlvlPopup, 0.1f, 0.9f);
		SliderControlHorizontal downloaded = Add<SliderControlHorizontal>(null, v.downloadlvlPopup);
		downloaded.refObj = TilePrefab<prevDonloaded>("Downloadlevelsicon");
		Add<downloadlevelsscroll>(null, v.downloadlvlPopup).downloadbuttonsholder = Obj("Downloadedholder", v.downloadlvlPopup);

		v.createlvlPopup = Panel("Createlvlpopup");
		SlidercreatelvlControlHorizontal created = Add<SlidercreatelvlControlHorizontal>(null, v.createlvlPopup);
		created.refObj = TilePrefab<prevCreated>("Createlvlgroup");
		Add<createlevelsscroll>(null, v.createlvlPopup).createbuttonsholder = Obj("Createdholder", v.createlvlPopup);

		// Photos, and a page of UI effects (PageAnimHandler with one TweenHandler of each kind).
		Add<capture>();
		Add<showphotos>().Image[0] = Add<Image>("Photo");
		GameObject page = Add<PageAnimHandler>().gameObject;
		TweenHandler slide = Effect(page, TweenHandler.e_EffectType.Slide, 1);
		slide.m_SlideFrom = TweenHandler.e_SlideFrom.Left;
		slide.transform.localPosition = new Vector3(50, 20, 0);
		Effect(page, TweenHandler.e_EffectType.Scale, 2);
		Effect(page, TweenHandler.e_EffectType.AlphaFade, 3).mb_IsText = true;
		TweenHandler fill = Effect(page, TweenHandler.e_EffectType.ImageFill, 4);
		fill.mb_WithAlphaFade = fill.mb_isBG = true;
		Fill(downloaded.refObj, created.refObj);
	}

	/// A GUITexture button at (x, y) in screen units (under a panel: relative to it), w x h pixels around it.
	static GUITexture Gui(string name, GameObject parent, float x, float y, float w = 60, float h = 60)
	{
		GUITexture g = Add<GUITexture>(name, parent);
		g.transform.localPosition = new Vector3(x, y, 0);
		g.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return g;
	}

	/// The nine looks of an item row, named Bike1..Bike9 and so on.
	static Texture[] Looks(string row)
	{
		Texture[] t = new Texture[9];
		for (int i = 0; i < 9; i++) t[i] = new Texture2D(2, 2) { name = row + (i + 1) };
		return t;
	}

	/// A panel that starts below the screen (Menu_Vallavex slides it up to y 0).
	static GameObject Panel(string name)
	{
		GameObject p = Obj(name);
		p.transform.position = new Vector3(0, -1, 0);
		return p;
	}

	/// A level tile prefab (Resources path NAME); Fill gives it its labels, image and buttons.
	static GameObject TilePrefab<T>(string name) where T : Component
	{
		GameObject t = EngineLoop.NewAsset(name);
		t.AddComponent<T>();
		EngineLoop.RegisterPrefab(name, t);
		return t;
	}

	static TweenHandler Effect(GameObject page, TweenHandler.e_EffectType type, int n)
	{
		GameObject go = Obj(n == 1 ? "TweenHandler" : "TweenHandler" + n, page);
		if (type == TweenHandler.e_EffectType.AlphaFade) go.AddComponent<Text>();
		else go.AddComponent<Image>();
		TweenHandler t = go.AddComponent<TweenHandler>();
		t.m_EffectType = type;
		t.mf_Time = 0.5f;
		t.mf_AlphaVal = t.mf_FillVal = 1;
		return t;
	}
}
