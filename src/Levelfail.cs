/*
 * Runs the level-fail screen. Each activation plays its sound, offers an unlock-all purchase while
 * any of the first five worlds still has locked levels, hides the pause button and registers the
 * page with BackNavController. Update handles taps by raycasting from targetCamera and matching
 * the name of the collider hit, but only once retryReady turns true after the ad manager's
 * level-fail delay. Home and replay taps are forwarded to the LevelFail_BikeMaster reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelfail : MonoBehaviour {

	public GameObject Titleobj,Home,Replay,Moregames,Bg;
	public Camera targetCamera;
	public LevelFail_BikeMaster levelFail_BMRef;
	/// <summary>
	/// Static, so the value is shared and lasts across scene reloads; UpdatePageStatus cycles it 1,
	/// 2, 0.
	/// </summary>
	private static int LevelFailCount=0;
	public GameObject pauseBtn;
	public GameObject LevelFail_CamPic;
	public GameObject UnlockAllLevels;
	public GameObject UnLockAllLevelsAndBikesPage;
	public Text UnlockAllBikesText;
	private Sprite Spr1;

	RaycastHit hit = new RaycastHit(); //for the object hit with ray

	public bool retryReady=false;

	// Use this for initialization
	void Start () {

		if (UnLockAllLevelsAndBikesPage) {
			UnLockAllLevelsAndBikesPage.SetActive (false);
		}
	}

	void Enablebg()
	{
		Bg.SetActive(true);
	}



	void OnEnable()
	{
		Bg.SetActive(false);



		if (CheckLevelsUnlock()) {
			UnlockAllLevels.SetActive (false);
		} else {
			UnlockAllLevels.SetActive (true);
			iTween.ScaleTo (UnlockAllLevels, iTween.Hash ("scale", Vector3.one * 2f, "time", 1, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
		}

		// Bg was hidden above; Invoke turns it back on in a later frame rather than within this
		// call.
		Invoke("Enablebg",0f);


		// Adds an AudioSource if none exists, so Play has a component to act on.
		if (!GetComponent<AudioSource>())
			this.gameObject.AddComponent<AudioSource> ();


		this.GetComponent<AudioSource>().Play ();
	
		pauseBtn.SetActive (false);
		retryReady = false;
		// Taps are ignored until MakeretryReadyTrue runs, levelFailAdDelay seconds from now.
		Invoke("MakeretryReadyTrue",AdsManager.Instance.levelFailAdDelay);
		UpdatePageStatus();
		if(GameController.Instance) {
			GameController.Instance.Gamestatus="Levelfail";
		}
	}
	/// <summary>
	/// Returns true only when each of the first five worlds stores 15 unlocked levels; a single
	/// world at 14 leaves the counter at 4 and returns false.
	/// </summary>
	public bool CheckLevelsUnlock()
	{
		int CounterUp = 0;
		bool isUnlock;
		for(int i=0;i<5;i++)
		{
			if (PlayerPrefs.GetInt (StoreManager.LevelsData [i]) == 15) {
				CounterUp = CounterUp + 1;
			}
		}

		if( CounterUp >= 5 ){
			isUnlock = true;
		}else{

			isUnlock = false;
		}

		return isUnlock;
		
	}

	void MakeretryReadyTrue()
	{
		retryReady=true;
	}


	void adddelay()
	{
		
	}


	// Update is called once per frame
	void Update () {


		if(!retryReady)
		{
			return; 
		}


		// A left press casts a ray through the pointer; the hit collider's name picks the action,
		// and a miss or any other name does nothing.
		if(Input.GetMouseButtonDown(0))
		{

			Ray ray = targetCamera.ScreenPointToRay(Input.mousePosition);//generate the raey to the cam
			
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.collider.name=="Home")
				{
					Debug.Log ("GO home");
					
					// The tapped button pops from 1.2x its scale back to normal as feedback.
					iTween.ScaleFrom	(hit.transform.gameObject, iTween.Hash ("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
					levelFail_BMRef.GoHome();


				}else
				if(hit.collider.name=="Levelreplay")
				{
					iTween.ScaleFrom	(hit.transform.gameObject, iTween.Hash ("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
					levelFail_BMRef.Replay();//this calls replay function
				}else
				if(hit.collider.name=="Moregames")
				{
					
					iTween.ScaleFrom	(hit.transform.gameObject, iTween.Hash ("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
					AdsManager.Instance.ShowMoreGames();
					GameController.Instance.Gamestatus="Moregames";
				}else if (hit.collider.name == "UnlockAllLevels") {
					UnlockAllBikes();
				}

			}
		}

	}

	public void UnlockAllBikes()
	{
		Purchaser.Instance.BuyProductID (10);
	}
		

	#region backFunctionality
	public void backClose()
	{
		if (GameController.Instance.Gamestatus == "Levelfail") {

			loading.LoadTheLevel("MainMenu");
			
		}
		GameController.Instance.Gamestatus = "Levelfail";
		BS_Menu.isNextLevelClicked=true;
	}

	public void UpdatePageStatus()
	{
		Debug.Log ("-- UpdatePageStatus "+BackNavController.pageNavigationStr);
		BackNavController.backfunctionEvent-=checkBack;
		BackNavController.backfunctionEvent+=checkBack;
		if(!BackNavController.pageNavigationStr.Contains(""+gameObject.name))
		{
			BackNavController.pageNavigationStr+="_"+gameObject.name;
			BackNavController.Instance.Checklist (gameObject);
			Debug.Log (" add this Name "+name);
		}

		Debug.Log ("-- After Updating Status "+BackNavController.pageNavigationStr);
		// Counts fail screens modulo 3: the third increment resets the count to 0.
		LevelFailCount+=1;
		if (LevelFailCount == 3) {
			LevelFailCount = 0;

		}
	}
	private void checkBack()
	{
		if(gameObject.activeSelf)
		{
		}
	}


	public void ShowUnlockAllLevels()
	{
		if (UnLockAllLevelsAndBikesPage) {
			UnLockAllLevelsAndBikesPage.SetActive (true);
		}


			// temp cycles 0, 1, 2 and then resets, so the label alternates: first "Unlock All
			// Levels", then "Unlock All Bikes", then levels again.
			if(temp>1)
			{
				temp=0;
			}
			if(temp==0)
			{
				temp++;
				UnlockAllBikesText.text="Unlock All Levels";
			}
			else
			{
				temp++;
				UnlockAllBikesText.text="Unlock All Bikes";
			}

	}


	public void HideUnlockAllLevels()
	{
		if (UnLockAllLevelsAndBikesPage) {
			UnLockAllLevelsAndBikesPage.SetActive (false);
		}
	}
	int temp=0;
	/// <summary>
	/// Only closes the unlock page.
	/// </summary>
	public void PurchaseAllLeveslAndBike()
	{
			HideUnlockAllLevels ();
	}
	#endregion
}
