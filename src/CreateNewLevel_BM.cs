/*
 * Runs the panel where a player names a new user level, picks its distance and starts it. Enabling
 * the panel plays entrance tweens and resets the distance to the first choice in the shared
 * Menu.lvldistance. OpenEditor saves the name and, on the first use only, shows a tutorial popup;
 * that popup's close button calls OpenEditor again, which now loads the editor scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateNewLevel_BM : MonoBehaviour {

	//Script Refs
	public UserLevels_BM userLvlsScriptRef;
	public CreatedLevels_BM createdLvlsScripRef;

	//Animation stuff
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject Seethetutobj;
	private float moveValue = 1000f;
	public Button[] distanceBtns;
	private Button btn;
	public InputField inputVal;	//player name input
	public string playerNametext = string.Empty;
	public Button createLvlBtn;

	public void Closeseethetut()
	{
		Seethetutobj.SetActive (false);
		OpenEditor ();
	}

	public void Gototut()
	{
		CreatedLevels_BM.showWeb();
		Seethetutobj.SetActive (false);
	}

	void Start () {
		playerNametext = string.Empty;
		//Reset some values
		if(Seethetutobj)
		Seethetutobj.SetActive(false);
	}
	
	void OnEnable()
	{
		foreach(GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
		}
		
		// Each type2 object starts 0.2 s after the previous one: 0.3, 0.5, 0.7 s and so on.
		float delay = 0.3f;
		foreach(GameObject obj in objectsType2)
		{
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
			delay += 0.2f;
		}
		
		delay = 0f;
		foreach(GameObject obj in objectsType3)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - moveValue, "time", 0.5f, "delay", delay));
			delay += 0.3f;
		}

		//Activate Selected Level
		distanceBtns[0].interactable = false;
		// distanceBtns needs at least three entries, and index 0 is the 250 choice.
		Menu.lvldistance = 1;
		distanceBtns[1].interactable = true;
		distanceBtns[2].interactable = true;
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void Back()
	{
		Close();
		createdLvlsScripRef.Open();
	}

	public void OpenEditor()
	{
		Debug.Log (" inputVal"+inputVal.text);
		playerNametext = inputVal.text;
		PlayerPrefs.SetString(PlayerPrefManager.Last_UserName,playerNametext);
		// The "Onceshow" flag is set before the popup shows, so the second pass through
		// OpenEditor, coming from Closeseethetut, goes straight to loading the editor.
		if(PlayerPrefs.GetString("Onceshow","false")=="false")
		{
			PlayerPrefs.SetString("Onceshow","true");
			Seethetutobj.SetActive(true);
		}
		else
		{

			Seethetutobj.SetActive(false);
			loading.LoadTheLevel("LevelEditor");
		}
	}

	public void checkToactivateCreateBtn()
	{
		if (inputVal.text != string.Empty) {
			createLvlBtn.interactable = true;
			
			
		} else {
			createLvlBtn.interactable = false;
		}

	}


	public void SelectedDistance(int distance)
	{
		Debug.Log ("selected distance" + distance);
		foreach(Button b in distanceBtns)
		{
			b.interactable = true;
		}

		// Maps 250, 500 and 1000 to lvldistance 1, 2 and 3 and disables the matching button; any
		// other value leaves every button enabled and lvldistance unchanged.
		if(distance == 250)
		{
			distanceBtns[0].interactable = false;
			Menu.lvldistance = 1;
		}
		if(distance == 500)
		{
			distanceBtns[1].interactable = false;
			Menu.lvldistance = 2;
		}
		if(distance == 1000)
		{
			distanceBtns[2].interactable = false;
			Menu.lvldistance = 3;
		}
	}
}
