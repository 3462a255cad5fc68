/*
 * Holds the player's coin balance in a static field mirrored to storage through PlayerPrefManager,
 * plus static key strings for other saved progress. GetCoins and AddCoins reload the stored
 * balance, using the cached total as the fallback, so a fresh install starts at 5000. AddCoins and
 * DeductCoins write the new balance back and then raise coinsUpdatedEvent so listeners can
 * refresh.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public static int totalCoins = 5000;
    /// <summary>
    /// One stored key per level, in level order.
    /// </summary>
    public static string[] LevelsData = new string[5] { "BsLevelData1", "BsLevelData2", "BsLevelData3", "BsLevelData4", "BsLevelData5" };
    public static string[] LevelStarsData = new string[5] { "LevelStarsData1", "LevelStarsData2", "LevelStarsData3", "LevelStarsData4", "LevelStarsData5" };
    public static string AllStarCount = "AllStarCount";
    public static string InAppStarCount = "InAppStarCount";
    public static string IsSavedPress = "IsSavedPress";
    public static string SavedGameCoins = "SavedGameCoins";
    public static string thirdBike = "thirdbikeVideoCount";
    public static string ninthBike = "ninthBikeVideoCount";
    public static string AllLevelsUnlocked = "AllLevelsUnlocked";
    public static string LikeFb = "LikeFB";
    public static string Subscribe = "Subscribe";
    public static string Instagram = "Instagram";
    public static string Twitter = "Twitter";
    public static string DailyBonusData = "DailyBonusData";
    public static string DailyBonusIndex = "DailyBonusIndex";
    public static string DownloadGame = "DownloadGame";
    public delegate void CoinsUpdateStatus();
    public static event CoinsUpdateStatus coinsUpdatedEvent;

    public static string FreeCoinsCount = "FreeCoinsCount";
    public static string LatestBikeShow = "latestBikeShow";

    public static int GetCoins()
    {
        totalCoins = PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, totalCoins);
        return totalCoins;
    }

    /// <summary>
    /// Example: stored 1200 plus 300 saves 1500, raises the event, and shows a toast reading
    /// Successfully Added 300 unless toastEnable is false.
    /// </summary>
    public static void AddCoins(int _coins, bool toastEnable = true)
    {
        totalCoins = PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, totalCoins);
        totalCoins += _coins;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, totalCoins);
        if (coinsUpdatedEvent != null)
        {
            coinsUpdatedEvent.Invoke();
        }
        if (toastEnable)
        {
            AdsManager.Instance.ShowToast("Successfully Added " + _coins);
        }
    }

    /// <summary>
    /// Subtracts from the in-memory total without reading storage first, so the cached value must
    /// be current, for example after GetCoins. No lower bound is enforced.
    /// </summary>
    public static void DeductCoins(int coins)
    {
        totalCoins -= coins;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, totalCoins);
        if (coinsUpdatedEvent != null)
        {
            coinsUpdatedEvent.Invoke();
        }
    }
}
