/*
 * Drives the menu scene's camera and screens: main menu, world selection, level selection and the
 * upgrade page are each shown by activating one GameObject group and moving the camera to a
 * matching marker. Start seeds PlayerPrefs, totals stars per world from stored digit strings and
 * unlocks worlds by star thresholds. It then plays the intro camera path once per run, or jumps
 * straight to the menu or the level list. Update turns horizontal drags into a decaying spin of
 * the level wheel. Other scripts reach the live instance through Obj and call ShowWorlds, ShowMenu
 * and GoUpgradePage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BS_Menu : MonoBehaviour {

	public GameObject Water_heavy, Camera, All_Levels, Pipe_Water, Levels_water; //Camera Reffecence
	public GameObject All_Worlds, Menu_Set;
	public GameObject Upgrade_Stage;
	public GameObject LsCamPosi, UPCamPosi, MenuPosi;

	public GameObject Bike_Cam_pos1, Bike_Cam_pos2, Bike_Cam_pos3,Title_Cam_pos, World_posi;

	/// <summary>
	/// Static so several scripts share it: OnMouseDowns sets it true on every press, and Update
	/// sets it false once the spin speed passes 0.05, which tells taps apart from swipes.
	/// </summary>
	public static bool directClick = true;
	int count;
	public static BS_Menu Obj;
	/// <summary>
	/// Length that StarsStringSet pads each stored star string to; it matches the 15 rows of
	/// LevelPosi.
	/// </summary>
	public static int totallevels = 15;
	bool isLevelSelection, isWorldSelection, onpress;
	/// <summary>
	/// offset is the per-frame Y rotation in degrees applied to All_Levels; it decays after
	/// release, which gives the wheel inertia.
	/// </summary>
	float xDiff, lastX, offset = 0.0023f;
	public float MinVal;
	[HideInInspector]
	public float MaxVal;
	int UnlockLevelNo;
	float ParticleSize = 15;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public static bool isFromNextscene = false;
	public static bool isNextLevelClicked = false;

	public GameObject Menu_Bike, Anim_bike, PlayBtn;

	public Menu_BikeMaster MenuReff;

	public delegate void lvlSetup();
	public static event lvlSetup lvlUnlockSetupEvent;

	public delegate void WorldSetup();
	public static event WorldSetup WorldlUnlockSetupEvent;

	int Index;
	public GameObject All_worlds_2d;
	/// <summary>
	/// Euler angles for All_Levels, one row per level; ShowLevels picks row UnlockLevelNo - 1, so
	/// level 1 uses the first row and level 15 the last.
	/// </summary>
	Vector3[] LevelPosi = new Vector3[]
	{
		new Vector3(7.2f,269.8f,180),
		new Vector3(7,284.5f,181.9f),
		new Vector3(6.4f,297.4f,183.4f),
		new Vector3(5.3f,312.25f,184.9f),
		new Vector3(3.8f,327.6f,186.12f),
		new Vector3(2.15f,342,186.87f),
		new Vector3(0.19f,357.77f,187.2f),
		new Vector3(358.5f,11.35f,187.04f),
		new Vector3(356.86f,24.98f,186.5f),
		new Vector3(355.5f,38.17f,185.6f),
		new Vector3(354.12f,54.22f,184.13f),
		new Vector3(353.5f,68.32f,182.58f),
		new Vector3(352.86f,82.83f,180.83f),
		new Vector3(352.87f,96.8f,179.09f),
		new Vector3(353.38f,112.4f,177.2f),
	};

	Vector3 Lv_posi;
	Quaternion Lv_rot;

	/// <summary>
	/// Star thresholds per world; CheckWolrdLock tests indices 4 down to 1, so 50 stars reaches
	/// index 2 and marks 3 worlds unlocked, and index 0 being zero means the first world needs no
	/// stars.
	/// </summary>
	public static int[] unlockWorld = {0,30,50,75,100,100};

	public static int AllStarCount;

	public static int[] inAppStarCount = new int[4];

	
	/// <summary>
	/// Star sum per world, refilled by CheckstarFun from the saved digit strings; CheckWolrdLock
	/// adds all entries together.
	/// </summary>
	public int[] TotalaStarCount = new int[5];

	public static bool isSavedbuttonClicked;

	public static  int UnlockStarCount;

    /// <summary>
    /// Padding the star strings in Awake comes before any Start, so CheckstarFun can read 15
    /// characters per world even when the saved string was short.
    /// </summary>
    void Awake(){
		StarsStringSet ();
		// Assigned in Awake so scripts that use BS_Menu.Obj in their Start or input handlers find
		// it set.
		Obj = this;
	}

	void Start () {
		Menu_Set.SetActive (true);
		Lv_posi = All_Levels.transform.position;
		Lv_rot = All_Levels.transform.rotation;

		Levels_water.SetActive (false);
		All_Levels.SetActive (false);
		All_Worlds.SetActive (false);
		Upgrade_Stage.SetActive (false);

        //****initializing star count and world unlock first time game play**********
        for (int i = 0; i < StoreManager.LevelsData.Length; i++)
        {
            if (!PlayerPrefs.HasKey(StoreManager.LevelsData[i]))
            {
                PlayerPrefs.SetInt(StoreManager.LevelsData[i], 1);
            }
        }
        // On first run the static AllStarCount is saved; later runs load it, although
        // CheckWolrdLock recomputes it from the star strings just below.
        if (!PlayerPrefs.HasKey(StoreManager.AllStarCount))
        {
            PlayerPrefs.SetInt(StoreManager.AllStarCount,AllStarCount);
        }
        else
        {
            AllStarCount = PlayerPrefs.GetInt(StoreManager.AllStarCount);
        }
        if (!PlayerPrefs.HasKey(StoreManager.InAppStarCount))
        {
            PlayerPrefs.SetInt(StoreManager.InAppStarCount,0);
        }

		// Order matters: CheckstarFun fills TotalaStarCount, which CheckWolrdLock then sums.
		CheckstarFun ();
		CheckWolrdLock ();

		Time.timeScale = 1;
		isLevelSelection = false;
		isWorldSelection = false;

		Camera.GetComponent<Camera> ().fieldOfView = 60;
		// isFromNextscene is static and keeps its value across scene loads, so the intro camera
		// sequence plays only on the first menu load; later loads go to the level list after a
		// next-level request, or to the menu otherwise.
		if (!isFromNextscene) {
			Invoke ("ChangeCam", 0);
			isFromNextscene = true;

			iTween.MoveTo (Camera, iTween.Hash ("position", Bike_Cam_pos2.transform.position, "time", 4, "delay", 1, "islocal", true));

		} else {
			if (isNextLevelClicked) {
				Menu_Bike.SetActive (true);
				Anim_bike.SetActive (false);
				Pipe_Water.SetActive (false);
				ShowLevels ();
			} else {
				Menu_Bike.SetActive (true);
				Anim_bike.SetActive (false);
				Pipe_Water.SetActive (false);
				ShowMenu ();
			}
		}

		LevelComplte_BikeMaster.StarCount =3;
	}

	/// <summary>
	/// Sums TotalaStarCount into AllStarCount and adds purchased stars; SavedGameCoins is added
	/// only when it exceeds that sum. Example: 40 stars, 0 in-app, 10 coins gives 40, which passes
	/// unlockWorld[1]=30 but not 50, so 2 worlds are marked unlocked. Below 30 nothing is written
	/// and the stored value stays as it was.
	/// </summary>
	void CheckWolrdLock()
	{

		AllStarCount = 0;
		UnlockStarCount = 0;
		for (int i = 0; i < TotalaStarCount.Length; i++) {
			AllStarCount+=TotalaStarCount[i];
		}

		if (PlayerPrefs.GetInt(StoreManager.SavedGameCoins) > AllStarCount) {
			UnlockStarCount = AllStarCount + PlayerPrefs.GetInt(StoreManager.InAppStarCount) + PlayerPrefs.GetInt(StoreManager.SavedGameCoins);
		} else {
			UnlockStarCount = AllStarCount + PlayerPrefs.GetInt(StoreManager.InAppStarCount);
		}

		if (UnlockStarCount >= unlockWorld[4]) {
			PlayerPrefs.SetInt (PlayerPrefManager.levels_Wa_Unlocked, 5);
		}
		else if (UnlockStarCount >= unlockWorld[3])
		{
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 4);
		}
		else if (UnlockStarCount >= unlockWorld[2])
		{
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 3);
		}
		else if (UnlockStarCount >= unlockWorld[1])
		{
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 2);
		}

		Debug.Log ("AllStarCount--------" + AllStarCount + " =:levels_Wa_Unlocked:==="+PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked, 1));
	}

	/// <summary>
	/// Stops camera tweens, including the MoveTo started in Start, before snapping the camera
	/// through the intro markers.
	/// </summary>
	void ChangeCam()
	{
		iTween.Stop (Camera);
		Camera.transform.position = Bike_Cam_pos3.transform.position;
		Camera.transform.rotation = Bike_Cam_pos3.transform.rotation;

		Invoke ("Main_Menu_pos", 0);
	}
	void Main_Menu_pos()
	{
		Anim_bike.SetActive (false);
		Menu_Bike.SetActive (true);
		Camera.transform.position = Title_Cam_pos.transform.position;
		Camera.transform.rotation = Title_Cam_pos.transform.rotation;

		Menu_Final_View ();
	}

	/// <summary>
	/// Starts a 10-second glide toward MenuPosi and schedules ShowMenu for 5 seconds later, which
	/// snaps the camera onto MenuPosi; ShowWorlds and ShowMenu cancel that pending call when the
	/// player acts first.
	/// </summary>
	void Menu_Final_View()
	{
		Pipe_Water.SetActive (false);
		iTween.MoveTo (Camera, iTween.Hash ("position", MenuPosi.transform.position, "time", 10, "delay", 0, "islocal", true));
		Camera.transform.rotation = MenuPosi.transform.rotation;
		MenuReff.Open (0);
		PlayBtn.SetActive (true);

		Invoke ("ShowMenu", 5);
	}

	public void MoveCam(GameObject obj)
	{
		Camera.transform.position = obj.transform.position;
		Camera.transform.rotation = obj.transform.rotation; 
	}

	/// <summary>
	/// Reads the selected world's unlocked level number (selectedWorld is 1-based) and turns the
	/// wheel to that level's angles, so the value must be 1 to 15. Example: world 2 with 4 levels
	/// open reads LevelsData[1] = 4 and uses LevelPosi[3].
	/// </summary>
	public void ShowLevels()
	{
        All_Worlds.SetActive(false);
        Upgrade_Stage.SetActive(false);

        Menu_Set.SetActive(false);

        UnlockLevelNo = PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1], 1);

        WolrdSelection.obj.Close();
        isLevelSelection = true;
		isWorldSelection = false;
		All_Levels.SetActive (true);
		Levels_water.SetActive (true);

		// Position is reset to the value captured in Start, and rotation comes from LevelPosi,
		// which discards the angle left by earlier drags.
		All_Levels.transform.position = Lv_posi;
		All_Levels.transform.eulerAngles = LevelPosi[UnlockLevelNo-1];
		Debug.Log ("UnlockLevelNo:=" + LevelPosi [UnlockLevelNo - 1]);

		Camera.GetComponent<Camera> ().fieldOfView = 60;
		if(Menu_BikeMaster.instance)Menu_BikeMaster.instance.Close ();

		MoveCam (LsCamPosi);

		LevelSelection.obj.Open ();


		// MoveFrom animates the camera from local z -25 back to the LsCamPosi spot in half a
		// second.
		iTween.MoveFrom (Camera, iTween.Hash ("z", -25, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear, "islocal", true));
		// Runs after All_Levels is activated, because GetComponentsInChildren skips inactive
		// objects by default.
		CheckLevels ();
		isNextLevelClicked = false;
	}

	public void ShowWorlds()
	{
		// Refreshes the per-world star totals first, so the lock check in CheckWorld sees current
		// values.
		CheckstarFun ();
		All_Worlds.SetActive (true);
		Upgrade_Stage.SetActive (false);
		All_Levels.SetActive (false);
		Levels_water.SetActive (false);
		Menu_Set.SetActive (false);
		iTween.Stop (Camera);
		// Cancels the delayed ShowMenu from Menu_Final_View, so the intro cannot pull the view
		// back after the player has moved on.
		CancelInvoke ("ShowMenu");
		isLevelSelection = false;
		isWorldSelection = true;

		Camera.GetComponent<Camera> ().fieldOfView = 60;
		if(Menu_BikeMaster.instance)Menu_BikeMaster.instance.Close ();

		MoveCam (World_posi);
		CheckWorld ();
		WolrdSelection.obj.Open ();

		int lockedLevel = PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked, 1);

        TotalStarCount.text = UnlockStarCount + " / " + 225;

    }

	public Text TotalStarCount;

	public void ShowMenu()
	{
		Menu_Set.SetActive (true);
		All_Worlds.SetActive (false);
		Upgrade_Stage.SetActive (false);
		All_Levels.SetActive (false);
		Levels_water.SetActive (false);
		iTween.Stop (Camera);
		CancelInvoke ("ShowMenu");

		PlayBtn.SetActive (true);

		Camera.GetComponent<Camera> ().fieldOfView = 60;
		Camera.transform.position = MenuPosi.transform.position;
		Camera.transform.rotation = MenuPosi.transform.rotation;
	}

	/// <summary>
	/// LevelNo is 1-based and LevelsManager.levelToLoad takes the zero-based form, so level 3
	/// becomes 2. The field of view narrows to 41 here; ShowMenu, ShowWorlds and ShowLevels set it
	/// back to 60.
	/// </summary>
	public void GoUpgradePage(int LevelNo=1)
	{
		Upgrade_Stage.SetActive (true);
		All_Worlds.SetActive (false);
		All_Levels.SetActive (false);
		Levels_water.SetActive (false);
		Menu_Set.SetActive (false);
		Debug.Log ("LevelNo:="+LevelNo);
		GameController.RateLevelNo = LevelNo;
		LevelSelection_BikeMaster.SelectedLevel = LevelNo;
		LevelsManager.levelToLoad = LevelNo-1;
		Camera.GetComponent<Camera> ().fieldOfView = 41;
		upgradeScriptRef.Open ();
		MoveCam (UPCamPosi);
	}

	/// <summary>
	/// Asks every active LoadLevel2 under All_Levels to refresh its own lock state.
	/// </summary>
	void CheckLevels()
	{

		LoadLevel2[] lvsAll = All_Levels.GetComponentsInChildren<LoadLevel2> ();

        for (int i = 0; i < lvsAll.Length; i++)
        {
			lvsAll [i].GetComponent<LoadLevel2> ().CheckLocks ();
		}
	}

	/// <summary>
	/// Recomputes the unlocks, then each active Selectingworld2D under All_worlds_2d updates its
	/// star display and its lock.
	/// </summary>
	void CheckWorld()
	{
		CheckWolrdLock ();

		Selectingworld2D[] Allwolrds = All_worlds_2d.GetComponentsInChildren<Selectingworld2D> ();

		for (int i = 0; i < Allwolrds.Length; i++) {
			Allwolrds [i].GetComponent<Selectingworld2D> ().ShowStarsCount ();
			Allwolrds [i].GetComponent<Selectingworld2D> ().CheckLocks ();
		}
	}

	/// <summary>
	/// ParticleSize drops by 1.2 every 20 frames while above 1: starting from 15 it takes 12 steps
	/// to reach 0.6 and then stays there.
	/// </summary>
	void Update () {
		if (count % 20 == 0 && ParticleSize > 1) {
			count = 0;
			ParticleSize -= 1.2f;
		}
		if (ParticleSize > 0)
			count++;

		if (isLevelSelection || isWorldSelection) {
			if (Input.GetMouseButtonDown (0)) {
				onpress = true;
				lastX = Input.mousePosition.x;
			}
			if (Input.GetMouseButtonUp (0)) {
				onpress = false;
			}

			// While the button is held, offset follows the horizontal mouse speed, so a 20-pixel
			// move in one frame gives 0.7 degrees. After release it shrinks by 5% each frame, and
			// 0.7 falls under 0.05 after about 52 frames.
			if (onpress) {
				xDiff = Input.mousePosition.x - lastX;
				lastX = Input.mousePosition.x;
				offset = xDiff * 0.035f;
			} else {
				offset = offset * 0.95f;
			}
			if (isLevelSelection) {
				All_Levels.transform.Rotate (0, offset, 0);
			} else {
				
			}

			// A spin faster than 0.05 marks the current press as a swipe.
			if (offset > 0.05f || offset < -0.05f) {
				directClick = false;
			} else if (directClick && Index < 10) {
				Index++;
			}
		}

	}

	/// <summary>
	/// Pads each stored star string with '0' up to totallevels characters and keeps the existing
	/// digits, so "312" becomes "312" followed by twelve zeros. A missing key reads as empty and is
	/// saved as fifteen zeros; strings of 15 or more characters are left alone.
	/// </summary>
	public static void StarsStringSet()
	{
		for (int j = 0; j < StoreManager.LevelStarsData.Length; j++) {
			string paddedStars = string.Empty;
			char[] OldString = PlayerPrefs.GetString (StoreManager.LevelStarsData[j], string.Empty).ToCharArray ();

			if (totallevels > OldString.Length) {
				for (int i = 0; i < totallevels; i++) {
					if (i < OldString.Length) {
						paddedStars += OldString [i];
					} else {
						paddedStars += '0';
					}
				}
				PlayerPrefs.SetString (StoreManager.LevelStarsData[j], paddedStars);
			}
		}
	}

	void Closeit()
	{

	}

	/// <summary>
	/// Appends "_" plus this object's name to the navigation string if the name isn't in it yet,
	/// and then registers the object with BackNavController.
	/// </summary>
	public void UpdatePageStatus(){
		Debug.Log ("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
		BackNavController.backfunctionEvent += checkBack;
		if (!BackNavController.pageNavigationStr.Contains ("" + this.name)) {
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + this.name;
			BackNavController.Instance.Checklist (this.gameObject);
			Debug.Log (" add this Name " + this.name);
		}
		Debug.Log ("-- After Updating Status " + BackNavController.pageNavigationStr);
	}

	void checkBack(){
		if (this.gameObject.activeSelf) {

		}
	}

	int worldStars;
	int StarInd;
	int LvNo = 15;
	int WdNo = 5;
	int StarCount;


	/// <summary>
	/// A saved character '1', '2' or '3' counts that many stars and any other character counts
	/// zero, so "312000000000000" gives 6 for that world. Only the first WdNo keys and the first
	/// LvNo characters are read, which relies on the padding done by StarsStringSet.
	/// </summary>
	public void CheckstarFun ()
	{
		for (int j = 0; j < WdNo; j++) {
			char[] OldString = PlayerPrefs.GetString (StoreManager.LevelStarsData[j]).ToCharArray ();
			worldStars =0;


			Obj.TotalaStarCount [j] = 0;

			for (int i = 0; i < LvNo ; i++) {
				if (OldString [i] == '1') {
					StarCount = 1;
				} else if (OldString [i] == '2') {
					StarCount = 2;
				}else if (OldString [i] == '3') {
					StarCount = 3;
				} else {
					StarCount = 0;
				}			
				worldStars += StarCount;
			}
			TotalaStarCount [j] += worldStars;
		}
	}
}
