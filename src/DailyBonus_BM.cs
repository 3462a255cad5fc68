/*
 * Shows a scrolling list of daily reward entries and lets the player claim today's coins. Start
 * greys every entry, ticks the entries before the current day taken from RCCoins, and highlights
 * the current one. ClaimBonus pays through RCCoins.AddDailyCoins, ticks an entry and closes the
 * panel half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus_BM : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;

	//Animation stuff
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	private float moveValue = 1000f;
	public Scrollbar _scrollBar;
	public dailyBonusObj_BM[] objects;
	public Text rewardTxt;
	public int TodayReward;
	public static bool dailyBonusOpened = false;
	void Start () {
		_scrollBar.value = 0;
		for (int i = 0; i < objects.Length; i++) {
			objects[i].thisImg.color = Color.grey;
		}
		for (int i = 0; i < RCCoins.GetCurrentDay (); i++) {
			objects[i].tick.gameObject.SetActive(true);
		}
		// objects must have more entries than the current day value, or this index is out of
		// range.
		objects[RCCoins.GetCurrentDay()].thisImg.color = Color.white;
	}


	void OnEnable()
	{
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

		dailyBonusOpened = true;
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0f);
	}
	
	public void ClaimBonus()
	{
		StoreManager.AddCoins(RCCoins.AddDailyCoins(),true);
		// The day is read after the claim, so the tick lands on the entry just before the
		// counter's new value.
		objects[RCCoins.GetCurrentDay()-1].tick.gameObject.SetActive(true);
		Invoke("Close",0.5f);
	}

}
