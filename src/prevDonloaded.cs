/*
 * A list entry for a downloaded level. Start scales the code text to the screen, so a
 * 900-pixel-wide screen gives size 20. A click inside playBtn's rectangle loads the level through
 * LevelParser.mee.
 */
using UnityEngine;

public class prevDonloaded : MonoBehaviour
{
	public GameObject playBtn;
	public string levelName = string.Empty;
	public UnityEngine.UI.Image myLvlGui;
	public UnityEngine.UI.Text downloadlvlcodetext;

	bool playactive;

	void Start ()
	{
		playactive = true;
		downloadlvlcodetext.fontSize = Screen.width / 45;
		downloadlvlcodetext.text = levelName;
	}

	void clickcontrol (Vector2 pos)
	{


		// playactive is cleared by PlayDLoadedLevel, so clicks after the first are ignored.
		if (playBtn.GetComponent<GUITexture> ().GetScreenRect ().Contains (pos) && playactive) {
			PlayDLoadedLevel ();
			
		}


	}

	public void PlayDLoadedLevel ()
	{
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
		print ("playlevel" + levelName);
		LevelParser.mee.getLevelDataAt (levelName, false);
		playactive = false;
	}

	public void Share ()
	{

		Debug.Log ("Share..levelName=" + levelName);
		string message = "I have created my own level, play now. Level code: " + levelName + string.Empty;
	}
}
