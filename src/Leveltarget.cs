using UnityEngine;

/// <summary>
/// The user level's clock. roundedRestSeconds is the start time minus now, so it runs below zero
/// (the result screen reads it with Mathf.Abs); it stops when the level is complete. isreset
/// starts the clock again. Scoretoassign is the level's base score.
/// </summary>
public class Leveltarget : MonoBehaviour
{
	public static int roundedRestSeconds;
	public static bool isreset;
	public static int Scoretoassign = 1500;

	private float startTime;

	void Start()
	{
		isreset = true;
	}

	void Update()
	{
		if (isreset)
		{
			isreset = false;
			startTime = Time.time;
		}
		if (BodyTriggerCs.Islevelcompleted || BodyTriggerCs.EditorlevelComplete || GameController.isLevelCompleted)
			return;
		roundedRestSeconds = Mathf.CeilToInt(startTime - Time.time);
	}
}
