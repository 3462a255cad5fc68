/*
 * Shows an image ad from a texture and, when it is closed or clicked, has AdsManager load the next
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuAdHandler : MonoBehaviour {

	private static MenuAdHandler _instance;

	public static MenuAdHandler Instance {
		get {
			if(_instance == null)
			{ _instance = FindObjectOfType<MenuAdHandler>(); }
			return _instance;
		}
	}

	[Header("Menu Ad Components")]
	public Image menuAdBg;

	// Use this for initialization
	void Awake () {
		_instance = this;
		// Stays hidden until Enable supplies a texture.
		Disable ();
	}

	public void Enable (Texture2D tex)
	{
		// The sprite spans the whole texture with its pivot at the bottom-left corner.
		menuAdBg.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
		gameObject.SetActive(true);
	}

	public void Disable ()
	{
		gameObject.SetActive (false);
	}

	public void Close ()
	{
		Disable ();
		// Runs the coroutine on AdsManager because this object was just deactivated, and an
		// inactive object cannot run coroutines.
		AdsManager.Instance.StartCoroutine(AdsManager.Instance.LoadNextLevel(AdsManager.Instance.nextSceneLoadingDelay));
	}

	public void ClickOnAd ()
	{
		Application.OpenURL (AdsManager.Instance.menuAdMarketUrl);
		Close();
	}
}
