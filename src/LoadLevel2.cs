/*
 * Drives one level button for the selected world. It shows a lock overlay unless the level is
 * unlocked, and it shows up to three stars read from the saved star string. Both are refreshed
 * each time the object is enabled. Levelselect sets BS_Menu.directClick and, for an unlocked
 * level, 0.2 seconds later closes the level selection and opens the upgrade page for clevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class LoadLevel2 : MonoBehaviour
{
	public bool isLocked = false;
	public int clevel;
	public static LoadLevel2 mee;
	public static int lvlnum;
	[HideInInspector]public int StarCount;
	public GameObject Star1 ,Star2 ,Star3;
	public GameObject LevelLock;

	void Awake()
	{
		mee = this;
	}
	void Start () 
	{
		CoinSetup();
		Debug.Log("CLevel"+clevel);
	}

	public void CheckLocks()
	{
		CoinSetup();
		if(clevel==1)
		{
			isLocked = false;
		}
		Debug.Log("LevelsUnlocked:="+PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]));
		// Level 1 is always open; otherwise the world's saved count decides, e.g. a stored 4
		// unlocks levels 1 to 4 and locks level 5.
		if(clevel<=PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]) || clevel==1)
		{
			isLocked = false;
		}
		else
		{
			isLocked = true;
		}

		if(isLocked == false)
		{
			LevelLock.SetActive(false);
		}
		else
		{
			LevelLock.SetActive(true);
		}
	}

	void OnMouseDown()
	{
	}


	void AfterMouseUp()
	{
		if(BS_Menu.directClick)
		{
			LevelSelection.obj.Close();
			BS_Menu.Obj.GoUpgradePage(clevel);
		}
	}

	void OnEnable()
	{
		lvlsUnlockSetupEventHandler();
	}
	void OnDisable()
	{
	}

	public void lvlsUnlockSetupEventHandler()
	{
		Debug.Log ("Hi........");
		CheckLocks ();
		CoinSetup ();
	}

	public void Levelselect()
	{
		Debug.Log("Button Clicked");
		BS_Menu.directClick = true;
		if (isLocked == false)
		{
			Invoke ("AfterMouseUp", 0.2f);
		}
	}

	public void CoinSetup()
	{
		char[] cString=System.Convert.ToString(PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld-1])).ToCharArray();
		if(clevel>BS_Menu.totallevels)
		{
			Star1.SetActive(false);
			Star2.SetActive(false);
			Star3.SetActive(false);
		}

		// Each character of the saved string holds one level's star count, so with "3210" level 2
		// reads '2' and shows two stars; any other character shows none.
		int levelIndex=clevel-1;
		if(cString[levelIndex]=='1')
		{
			Star1.SetActive(true);
			Star2.SetActive(false);
			Star3.SetActive(false);
			StarCount=1;
		}
		else if(cString[levelIndex]=='2')
		{
			Star1.SetActive(true);
			Star2.SetActive(true);
			Star3.SetActive(false);
			StarCount=2;
		}
		else if(cString[levelIndex]=='3')
		{
			Star1.SetActive(true);
			Star2.SetActive(true);
			Star3.SetActive(true);
			StarCount=3;
		}
		else
		{
			Star1.SetActive(false);
			Star2.SetActive(false);
			Star3.SetActive(false);
			StarCount=0;
		}
	}
}
