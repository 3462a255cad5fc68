using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void SplashReachesMainMenuWhichWritesFirstRunData()
	{
		Start("Splash");
		Do("wait 3");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		for (int w = 0; w < 5; w++)
		{
			Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.LevelsData[w]));
			Assert.Equal("000000000000000", PlayerPrefs.GetString(StoreManager.LevelStarsData[w]));
		}
		Assert.True(PlayerPrefs.HasKey(StoreManager.DailyBonusIndex));
	}
}
