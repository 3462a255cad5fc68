/*
 * Drives the daily challenge page. Opening it picks a random level, shows the page, then shows
 * either the play popup or the unavailable popup. Enabling the page turns off multiplayer, forces
 * world 1 and plays entrance tweens. OpenUpgrade restarts the daily wait through Daily_New and
 * marks the run as a daily challenge before going to the level.
 */
using UnityEngine;

public class DailyChallangePage_BM : MonoBehaviour {

	//Script Refs
	public Menu_BikeMaster menuScriptRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public LevelButtonsCreator_BM lvlBtnCreatorScriptRef;
	public DailyChallengeTimer dailyTimerScriptRef;
	public Daily_New dailyTimerRef;
	public static bool isDailyChalLevelPlaying = false;
	//Animation stuff
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	private float moveValue = 1000f;

	public GameObject YesPop;
	public GameObject NoPop;
	public UnityEngine.UI.Image lvlImage; 
	//Private
	private int dailyChalLevel;

	
	void OnEnable()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		foreach(GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
		}
		
		float delay = 0.5f;
		foreach(GameObject obj in objectsType2)
		{
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			delay += 0.2f;
		}
		
		foreach(GameObject obj in objectsType3)
		{
			iTween.Stop(obj);
			iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
		}
		dailyTimerScriptRef.validateDailyChallange ();
		SelectWorld_BM.selectedWorld = 1;
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Open()
	{
		// Random.Range on ints excludes the upper bound, so with 15 levels this yields 5 to 13.
		dailyChalLevel = Random.Range(5,CreateLevelButtons_BM.totalLevelsInGameW1 - 1);

		LevelSelection_BikeMaster.SelectedLevel = dailyChalLevel;
		print(" DC SelectedLevel "+LevelSelection_BikeMaster.SelectedLevel);
		menuScriptRef.Close();

		// The popup choice runs 0.2 s later, after the SetActive below and any OnEnable handlers
		// it triggers have already run, and it reads DailyChallengeTimer.DailyChallangeActive.
		Invoke("CheckPosibility",0.2f);

		gameObject.SetActive(true);
	}

	void CheckPosibility()
	{
		if (!DailyChallengeTimer.DailyChallangeActive) {
			YesPop.SetActive(false);
			NoPop.SetActive(true);
		} else {
			YesPop.SetActive(true);
			NoPop.SetActive(false);
		}
	}

	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0f);
	}
	
	public void OpenUpgrade()
	{
		dailyTimerRef.ValidateDailyTime ();
		isDailyChalLevelPlaying = true;
		LevelParser.dialychallenge = true;
		upgradeScriptRef.GotoLvlFromWC();
	}
}
