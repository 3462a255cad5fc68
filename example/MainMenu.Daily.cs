// MainMenu, daily pages, settings, languages, rate and share, sign-in.
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static partial class Scenes
{
	static void DailyAndSettingsPart()
	{
		// The daily bonus page: one gift box (image and day label) per slot of the saved 30-slot array.
		GameObject page = EngineLoop.FindAny("DailyBonusPage");
		DailyBonus bonus = page.AddComponent<DailyBonus>();
		page.AddComponent<DailyBonusTimer>();
		bonus.GiftBox = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			bonus.GiftBox[i] = Add<Image>("GiftBox" + i, page).gameObject;
			Add<Text>("Day", bonus.GiftBox[i]);
		}

		// The 8-day bonus page (RCCoins): a day object each, with its image and tick.
		DailyBonus_BM bm = Add<DailyBonus_BM>(active: false);
		bm.gameObject.AddComponent<RCCoins>();
		bm.objects = new dailyBonusObj_BM[8];
		for (int i = 0; i < 8; i++)
		{
			bm.objects[i] = Add<dailyBonusObj_BM>("Day" + (i + 1), bm.gameObject);
			bm.objects[i].thisImg = bm.objects[i].gameObject.AddComponent<Image>();
			bm.objects[i].tick = Add<Image>("tick", bm.objects[i].gameObject, false);
		}

		// The daily challenge page with its timer text (Daily_New) inside.
		DailyChallangePage_BM challenge = Add<DailyChallangePage_BM>(active: false);
		Add<Daily_New>(null, challenge.gameObject);
		Add<DailyChallengeTimer>();

		// Settings: the music and sound toggles (button images) and the language dropdown.
		Settings_BikeMaster settings = Add<Settings_BikeMaster>(active: false);
		Image music = Add<Image>("MuteMusic", settings.gameObject), sounds = Add<Image>("MuteSounds", settings.gameObject);
		music.gameObject.AddComponent<MuteMusic>().thisImage = music;
		sounds.gameObject.AddComponent<MuteSounds>().thisImage = sounds;
		SelectLanguageHandler languages = Add<SelectLanguageHandler>(null, settings.gameObject);
		Dropdown dropdown = Add<Dropdown>("LanguageDropdown", languages.gameObject);
		dropdown.captionText = Add<Text>("Label", dropdown.gameObject);
		XmlDocument file = new XmlDocument();
		file.LoadXml(Resources.Load<TextAsset>("Languages").text);
		foreach (XmlElement language in file.GetElementsByTagName("language"))
			dropdown.options.Add(new Dropdown.OptionData(language.GetAttribute("name")));
		dropdown.onValueChanged.AddListener(i => languages.SelectLanguage());
		languages.dropDownListMultiLanguage = dropdown;
		Add<SoundManager>();

		// Texts and sprites that follow the language: observers and key-looked-up labels.
		UITextObserver label = Add<Text>("PlayLabel", settings.gameObject).gameObject.AddComponent<UITextObserver>();
		label.key = "play";
		label.textHolder = label.GetComponent<Text>();
		TextObserver board = Add<TextMesh>("PlayBoard").gameObject.AddComponent<TextObserver>();
		board.key = "play";
		board.textHolder = board.GetComponent<TextMesh>();
		SpriteeObserver flag = Add<SpriteRenderer>("LanguageFlag").gameObject.AddComponent<SpriteeObserver>();
		flag.key = "";
		flag.targetImg = flag.GetComponent<SpriteRenderer>();
		flag.sourceSprites = new Sprite[dropdown.options.Count];
		for (int i = 0; i < flag.sourceSprites.Length; i++) flag.sourceSprites[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		Add<Text>("SettingsTitle", settings.gameObject).gameObject.AddComponent<setLanguageText>().txtAttribute = "settings";

		Add<RateUs_BM>(active: false);
		Add<Share_BM>(active: false);
		Add<FacebookHandler>();
		Add<GPlusButtonHandler>();
		Add<PlayGamesServices>();
		Add<logInPage_BM>(active: false);
		Add<Y8_Moregames>();
	}
}
