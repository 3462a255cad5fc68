using UnityEngine;

/// <summary>
/// Achievement indices: 0-1 for levels, 2-5 for bikes, 6-9 for stars.
/// </summary>
public class AchievementsUnlocker : MonoBehaviour {
	public static AchievementsUnlocker instance; 

	int[] achievementsLvls = {3, 10} ;
	int[] achievementBike = {2,5, 8 ,10};
	int[] starlist={30, 50, 100, 150};

	void Awake () 
	{
		instance = this;
	}
	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// Unlocks the achievement.
	/// </summary>
	public void UnlockAchievement()
	{
		CheckLevelbasedAchievements();
		CheckBikeStatus();
		CheckStar();
	}

	/// <summary>
	/// This cheches the PlayerPref system and reports to google play if some new achievement has been attained.
	/// </summary>
	public void CheckLevelbasedAchievements()
	{
		// Every threshold met is reported on each call, not only new ones; an unset level count
		// counts as 1.
		for(int i=0; i<achievementsLvls.Length; i++)
		{
			if(PlayerPrefManager.getIntVal(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1],1)>=achievementsLvls[i])
			{
				PlayGamesServices.Instance.UnlockAchievement (i);
			}
		}
	}
	public void CheckBikeStatus()
	{
		// The garage saves bike locks as an array (0 = unlocked; the first bike is free): count them.
		int[] locks = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
		int bikes = 1;
		for(int j=1; j<locks.Length; j++)
		{
			if(locks[j]==0)
			{
				bikes++;
			}
		}
		for(int i=0; i<achievementBike.Length; i++)
		{
			if(bikes>=achievementBike[i])
			{
				PlayGamesServices.Instance.UnlockAchievement (i+2);
			}
		}
	}
	public void CheckStar()
	{
		int star=0;
		// Sums one digit per level for the selected world only; for example, "321" gives 6.
		// int.Parse throws on a non-digit character.
		char[] sCount=PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld-1]).ToCharArray();
		for(int i=0;i<sCount.Length;i++)
		{
			star=star+int.Parse(sCount[i].ToString());
		}
		for(int i=0; i<starlist.Length; i++)
		{
			if(star>=starlist[i])
			{
				PlayGamesServices.Instance.UnlockAchievement (i+6);
			}
		}
	}
}
