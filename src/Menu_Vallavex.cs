using UnityEngine;

// The older menu's panels (GUITexture groups in screen units): "Up" slides a panel in to its place
// (y = upY), "Down" slides it off the bottom of the screen (y = downY).
public class Menu_Vallavex : MonoBehaviour {

	public static Menu_Vallavex mee;

	public static bool InUserlvlActive;
	public static bool downloadlvlactive;

	public GameObject menuPanel;
	public GameObject levelSelection;
	public GameObject upgradePage;
	public GameObject userlvlPopup;
	public GameObject downloadlvlPopup;
	public GameObject createlvlPopup;

	public float upY = 0f;
	public float downY = -1f;

	void Awake()
	{
		mee = this;
		InUserlvlActive = false;
		downloadlvlactive = false;
	}

	void Move(GameObject panel, float y)
	{
		iTween.MoveTo(panel, iTween.Hash("y", y, "time", 0.5f, "delay", 0, "easeType", "easeInOutExpo"));
	}

	public static void MenuUp()
	{
		mee.Move(mee.menuPanel, mee.upY);
	}

	public static void levelSelectionDown()
	{
		mee.Move(mee.levelSelection, mee.downY);
	}

	public static void upgradePageUp()
	{
		mee.Move(mee.upgradePage, mee.upY);
	}

	public static void userlvlUp()
	{
		InUserlvlActive = true;
		mee.Move(mee.userlvlPopup, mee.upY);
	}

	// The menu's user-levels button.
	public void UserlvlButton()
	{
		userlvlUp();
	}

	public static void userlvlDown()
	{
		InUserlvlActive = false;
		mee.Move(mee.userlvlPopup, mee.downY);
	}

	public static void DownloadlvlUp()
	{
		downloadlvlactive = true;
		mee.Move(mee.downloadlvlPopup, mee.upY);
	}

	public void DownloadlvlDown()
	{
		downloadlvlactive = false;
		Move(downloadlvlPopup, downY);
	}

	public static void CreatelvlUp()
	{
		mee.Move(mee.createlvlPopup, mee.upY);
	}
}
