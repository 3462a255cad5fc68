/*
 * Toggles a saved "Music" setting, where 1 means muted and 0 means playing. The setting is applied
 * to the shared SoundManager and to this button's sprite whenever the button is enabled or
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteMusic : MonoBehaviour {

	void Awake () {

		if (!PlayerPrefs.HasKey ("Music")) {
			PlayerPrefs.GetInt ("Music", 0);
			Debug.Log(PlayerPrefs.GetInt("Music"));
		} 


	}
	public static bool IsMute = false;

	public Image thisImage;
	public Sprite muteTex;
	public Sprite unMuteTex;
	
	

	public void OnClick()
	{

		// Any value other than 1, including a missing key read as 0, switches to muted.
		if(PlayerPrefs.GetInt("Music") == 1) 
		{
			PlayerPrefs.SetInt("Music", 0);
		}
		else
		{

			PlayerPrefs.SetInt("Music", 1);
				}



		updateMusicStatus();
	}


	void OnEnable()
	{
		thisImage = GetComponent<Image>();
		updateMusicStatus();
	}

	void updateMusicStatus()
	{
		Debug.Log ("Checked Sound Settings");
		if (PlayerPrefs.GetInt ("Music") == 1) {
			SoundManager.obj.DisableMusic ();
		
				Debug.Log ("Music Off");
			thisImage.overrideSprite = muteTex;			}
	

		if (PlayerPrefs.GetInt ("Music") == 0) {
			Debug.Log ("Music On");

			SoundManager.obj.EnableMusic ();
			thisImage.overrideSprite = unMuteTex;
						}

	}



}
