/*
 * Toggles a saved "Sound" setting on click, where 1 means muted and 0 means on. On enable and
 * after each click, the setting drives SoundManager's effects and the button sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSounds : MonoBehaviour {

	public static bool IsMute = false;
	
	public Image thisImage;
	public Sprite muteTex;
	public Sprite unMuteTex;


    public void Awake()
    {

		if (!PlayerPrefs.HasKey ("Sound")) {
			PlayerPrefs.GetInt ("Sound", 0);
			Debug.Log(PlayerPrefs.GetInt("Sound"));
		} 


	}
	public void OnClick()
	{
		
		// Any value but 1, including an absent key read as 0, flips the setting to muted.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			PlayerPrefs.SetInt ("Sound", 0);
				} else {
						
			PlayerPrefs.SetInt ("Sound", 1);
				}
		
		
	updateSoundsStatus ();

	}
		void OnEnable()
	{
		thisImage = GetComponent<Image>();
		updateSoundsStatus();
	}

	void updateSoundsStatus()
	{
		// Sound mute also mutes music, and unmuting turns music back on unless the Music setting
		// holds it muted.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundManager.obj.DisableSounds ();
			SoundManager.obj.DisableMusic ();
			Debug.Log ("Sound Off");
			thisImage.overrideSprite = muteTex;			}
		
	
		// Values other than 0 and 1 match neither branch, so sound state and sprite stay as they
		// were.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			Debug.Log ("Sound On");
			SoundManager.obj.EnableSounds ();
			if (PlayerPrefs.GetInt ("Music") == 0)
				SoundManager.obj.EnableMusic ();
			thisImage.overrideSprite = unMuteTex;
			}
	
	}



}
