/*
 * A list entry for a level the player created, showing levelName as its code. clickcontrol
 * hit-tests a screen position against the GUITexture rectangles of three buttons.
 * SlidercreatelvlControlHorizontal.createlvledit decides which buttons respond: play and share
 * work only outside edit mode, and edit works only inside it. EditLevel and PlayLevel both ask
 * LevelParser.mee to load the level, passing true or false, and both clear the Menu create and
 * download flags.
 */
using UnityEngine;

public class prevCreated : MonoBehaviour
{
	public GameObject playBtn;
	public UnityEngine.UI.Image createlvlGui;
	public GameObject editlvl;
	public GameObject published;
	public GameObject sharebtn;
	public static bool lvledit;
	public UnityEngine.UI.Text createdlvlcode;
	public UnityEngine.UI.Text totalPlays;

	public string levelName = string.Empty;
	public string NameStringUname = "users";

	void Awake ()
	{

	}

	// Use this for initialization
	void Start ()
	{
		createdlvlcode.text = levelName;
	}

	void clickcontrol (Vector2 pos)
	{

		// A click is accepted only when the position is inside the button rectangle, the button is
		// active in the hierarchy and the mode flag matches.
		if (playBtn.GetComponent<GUITexture> ().GetScreenRect ().Contains (pos) && playBtn.activeInHierarchy && !SlidercreatelvlControlHorizontal.createlvledit) {
			PlayLevel ();
		}


		if (editlvl.GetComponent<GUITexture> ().GetScreenRect ().Contains (pos) && editlvl.activeInHierarchy && SlidercreatelvlControlHorizontal.createlvledit) {
			EditLevel ();
		}


		if (sharebtn.GetComponent<GUITexture> ().GetScreenRect ().Contains (pos) && sharebtn.activeInHierarchy && !SlidercreatelvlControlHorizontal.createlvledit) {
			print ("jdoe sharing levelname=" + levelName);
			LevelParser.shareMyLevelCode (levelName);
		}
	}

	/// <summary>
	/// This is static, so it is shared by every entry, and the most recent EditLevel call decides
	/// its value.
	/// </summary>
	public static string overwriteLevelName = string.Empty;

	public void EditLevel ()
	{
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
		overwriteLevelName = levelName;
		// Both statics are set before the load request, so they already hold when getLevelDataAt
		// runs.
		lvledit = true;
		LevelParser.mee.getLevelDataAt (levelName, true);
	}

	public void PlayLevel ()
	{
		print ("playlevel" + levelName);
		LevelParser.mee.getLevelDataAt (levelName, false);
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
	}

	public void Share ()
	{

		Debug.Log ("Share..levelName=" + levelName);
		string message = "I have created my own level, play now. Level code: " + levelName + string.Empty;
	}
}
