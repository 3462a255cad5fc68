/*
 * Exit-confirmation popup that freezes gameplay while it is shown. Enabling it hides the on-screen
 * controls camera, registers the popup with BackNavController and sets Time.timeScale to 0. Each
 * close path shows the controls again and restores the time scale to 1. Going to the menu closes
 * the popup and then reports a level failure through GameController.
 */
using UnityEngine;


public class Ingameexit : MonoBehaviour {


	public static Ingameexit obj;

	/// <summary>
	/// Found by name on first enable and cached, so later enables skip the scene search.
	/// </summary>
	GameObject Uicontrolobj;

	// Use this for initialization
	void Awake()
	{
		
		obj = this;

		gameObject.SetActive(false);
	}


	// Use this for initialization
	void Start () {


		
		
	}


	// Update is called once per frame
	void Update () {
	
	}

	public void Closeexitpopup()
	{
		if(Uicontrolobj)
		Uicontrolobj.SetActive(true);
		gameObject.SetActive(false);

		Time.timeScale = 1;

	}


	void OnEnable()
	{
		if(Uicontrolobj==null && GameObject.Find("UICamera(Controls)(Clone)"))
		{
			Uicontrolobj= GameObject.Find("UICamera(Controls)(Clone)");
		}

		if(Uicontrolobj)
		Uicontrolobj.SetActive(false);
		UpdatePageStatus();
		gameObject.SetActive (true);
		// Zero time scale pauses time-driven gameplay until a close method sets it back to 1.
		Time.timeScale = 0;
	}
	public void GotoMenu()
	{
	
		Closeexitpopup();

		if (Uicontrolobj)
		{
			Uicontrolobj.SetActive(false);
		}

		Time.timeScale = 1;
		// Routes the exit through the normal failure flow, so the revive popup can still appear.
		GameController.Instance.levelFailed();
	GameController.totalFails = 0;
	}
	public void backClose()
	{
		Closeexitpopup();
	}


	public void Closeexitpopupbtn()
	{

		if (Uicontrolobj)
			Uicontrolobj.SetActive(true);
		gameObject.SetActive(false);

		Time.timeScale = 1;
	}
	public void UpdatePageStatus()
	{
		Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
		// Removing before adding keeps exactly one subscription no matter how often the popup
		// opens.
		BackNavController.backfunctionEvent -= new BackNavController.backFunction(checkBack);
		BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);
		// The popup's name is appended to the navigation string only once, with an underscore
		// separator.
		if (!BackNavController.pageNavigationStr.Contains("" + this.name))
		{
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + this.name;
			BackNavController.Instance.Checklist(gameObject);
			Debug.Log(" add this Name " + this.name);
		}
		Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
	}

	void checkBack()
	{
		if (gameObject.activeSelf)
		{
			
		}
	}
}
