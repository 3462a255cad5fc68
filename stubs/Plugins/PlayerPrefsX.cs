// Stand-in for the PlayerPrefsX script (array values in PlayerPrefs): SetIntArray and GetIntArray as
// the game calls them. An array is kept as one PlayerPrefs string, its numbers joined by "|".
using System;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join("|", intArray));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		return GetIntArray(key, 0, 0);
	}

	/// A missing key gives defaultSize entries of defaultValue.
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			int[] def = new int[defaultSize];
			for (int i = 0; i < defaultSize; i++)
				def[i] = defaultValue;
			return def;
		}
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new int[0] : Array.ConvertAll(s.Split('|'), int.Parse);
	}
}
