using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fetches the levels server's list of top user levels into AllUserLevelsList and raises
/// topLevelsReadyEvent. The list is 1-based like its reader (SliderControlVertical's tabs start
/// at entry 1), so entry 0 is a blank.
/// </summary>
public class MironoJsonListParser : MonoBehaviour
{
	public delegate void topLevelsReady();
	public static event topLevelsReady topLevelsReadyEvent;

	public static List<LVO> AllUserLevelsList = new List<LVO>();

	void Start()
	{
		AllUserLevelsList.Clear();
		AllUserLevelsList.Add(new LVO());
		foreach (var level in LevelsServer.TopLevels())
		{
			LVO entry = new LVO();
			entry.levelname = level.code;
			entry.uname = level.author;
			entry.played = level.plays;
			AllUserLevelsList.Add(entry);
		}
		print("mirono top levels=" + (AllUserLevelsList.Count - 1));
		if (topLevelsReadyEvent != null)
			topLevelsReadyEvent();
	}
}
