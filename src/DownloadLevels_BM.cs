/*
 * Runs the panel where a player types a level code to download a shared user level. Enabling it
 * plays entrance tweens, and checkToActivate keeps the submit button enabled only while the field
 * has text. DownLoadLevel hands a non-empty code to LevelParser.mee.getLevelDataAt, and Back
 * returns to the user levels panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownloadLevels_BM : MonoBehaviour {

	//Script Refs
	public UserLevels_BM userLvlsScriptRef;
	public CreatedLevels_BM createdLvlsScripRef;

	//Animation stuff
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	private float moveValue = 1000f;

	public InputField inputText;
	public Button submitBtn;
	public string levelToDownload = string.Empty;

	void OnEnable()
	{
		foreach(GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1f, "delay", 0f));
		}
		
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
			// Type3 objects rise from 1000 units below, starting at 0, 0.3, 0.6 s and so on.
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - moveValue, "time", 0.5f, "delay", delay));
			delay += 0.3f;
		}
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Back()
	{
		Close();
		userLvlsScriptRef.Open();
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void DownLoadLevel()
	{
		levelToDownload = inputText.text;
		// Empty input is also ignored here, because the button state alone depends on
		// checkToActivate being called.
		if(levelToDownload != string.Empty)
		{
			LevelParser.mee.getLevelDataAt(levelToDownload,false);
		}
	}

	public void checkToActivate()
	{
		if(inputText.text != string.Empty)
		{
			submitBtn.interactable = true;
		}
		else
		{
			submitBtn.interactable = false;
		}
	}
}
