/*
 * Central list of PlayerPrefs key names plus thin static wrappers for reading and writing ints,
 * int arrays and strings, so every scene uses the same keys.
 */
using UnityEngine;

public class PlayerPrefManager : MonoBehaviour
{
    /// <summary>
    /// Stores the reached level for world 1; GameController keeps world 2 under levels_Wb_Unlocked.
    /// </summary>
    public static string levelsUnlocked = "levelsUnlocked_BM";
	public static string levels_Wa_Unlocked = "levelsUnlocked_WA";
	public static string levels_Wb_Unlocked = "levelsUnlocked_WB";

    public static string bikesUnlocked = "bikesUnlocked_BM";

    public static string shirtsUnlocked = "shirtsUnlocked_BM";

    public static string pantsUnlocked = "pantsUnlocked_BM";

    public static string helmetsUnlocked = "helmetsUnlocked_BM";

    public static string totalPacksUnlocked = "totalPacksUnlocked_BM";

    public static string totalCoinsHave = "totalCoins_BM";

	public static string musicKEY = "musicKey_BM";
	public static string soundsKey = "soundsKey_BM";
	public static string authenticationAsked = "authenticationAsked";

	/// <summary>
	/// Read with a default of 0 by GameController, where 0 means the rate popup may still be shown.
	/// </summary>
	public static string rated = "rated_BM";
	public static string liked = "liked_BM";
	public static string shared = "shared_BM";

    public static string levelCash = "levelCashWin_BM";

    public static string bikesAlreadyUnlocked = "bikesAlreadyUnlocked_BM";

    public static string dailyCTime = "dailyCTime_BM";
    public static string dailyCoins = "RDailyCoins";

    /// <summary>
    /// Cumulative score, read with an explicit default of 0 so a fresh install starts at zero.
    /// </summary>
    public static string totalScore = "totalScore_BM";

    public static string Last_UserName = "lastusername";



    public static void setIntVal(string key, int val)
    {

        PlayerPrefs.SetInt(key, val);
    }

    /// <summary>
    /// The default is 1 unless a caller passes one. An unsaved unlock key therefore reads as level
    /// 1, while counters such as the total score must pass 0.
    /// </summary>
    public static int getIntVal(string key,int defaultVal=1)
    {
        return PlayerPrefs.GetInt(key, defaultVal);
    }

    public static bool hasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    //---------------------------------------------
    #region IntArray Values
    public static void setIntArrayVal(string key, int[] values)
    {
        // Int arrays are stored through the PlayerPrefsX helper rather than plain PlayerPrefs.
        PlayerPrefsX.SetIntArray(key, values);
    }

    /// <summary>
    /// defVal and defSize are passed to PlayerPrefsX unchanged for use when the key is missing.
    /// </summary>
    public static int[] getIntArrayVal(string key, int defVal = 0, int defSize = 0)
    {
        return PlayerPrefsX.GetIntArray(key, defVal, defSize);
    }
    #endregion
    //---------------------------------------------
    #region string values
    public static void setStrVal(string key, string val)
    {
        PlayerPrefs.SetString(key, val);
    }

    public static string getStrVal(string key,string defaultVal = "")
    {
        return PlayerPrefs.GetString(key, defaultVal);
    }
    #endregion
    //---------------------------------------------
}
