// MainMenu, daily pages, settings, languages, rate and share, sign-in.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void DailyAndSettingsPart()
	{
		EngineLoop.FindAny("DailyBonusPage").AddComponent<DailyBonus>().gameObject.AddComponent<DailyBonusTimer>();
		Add<DailyBonus_BM>().gameObject.AddComponent<RCCoins>();
		Add<DailyChallangePage_BM>();
		Add<Daily_New>();
		Add<DailyChallengeTimer>();
		Add<Settings_BikeMaster>();
		Add<MuteMusic>();
		Add<MuteSounds>();
		Add<SoundManager>();
		Add<SelectLanguageHandler>();
		Add<RateUs_BM>();
		Add<Share_BM>();
		Add<FacebookHandler>();
		Add<GPlusButtonHandler>();
		Add<PlayGamesServices>();
		Add<logInPage_BM>();
		Add<Y8_Moregames>();
	}
}
