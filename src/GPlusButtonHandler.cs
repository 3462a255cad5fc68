using UnityEngine;

public class GPlusButtonHandler : MonoBehaviour {
	private static bool isHidden = true;
	
	
	private static GPlusButtonHandler _instance;
	public static GPlusButtonHandler Instance
	{
		get 
		{
			if(_instance == null)
			{ _instance = FindObjectOfType<GPlusButtonHandler> (); }
			return _instance;
		}
	}

	void Awake ()
	{
		_instance = this;
	}

	//________________________
	private AN_PlusButton PlusButton;
	
	private string PlusUrl = "https://market.android.com/details?id=";
	//Create Plus Button
	public void Create() {
		if(PlusButton != null) {
			return;
		}

		PlusUrl += Application.identifier;

		PlusButton = new AN_PlusButton(PlusUrl, AN_PlusBtnSize.STANDARD, AN_PlusBtnAnnotation.INLINE);
		PlusButton.SetGravity (TextAnchor.MiddleRight);

		//add some padding
		SetPosition (2, 5);
	}

	//Hides Plus Button
	public void Hide() {
		isHidden = true;
		if(PlusButton != null) {
			PlusButton.Hide();
		}
	}
	
	//Shows Plus Button
	public void Show() {
		isHidden = false;
		if(PlusButton != null) {
			PlusButton.Show();
		} else {
			//if not created yet
			Create();
		}
	}
	
	//this is required only when we want to restore Button displaying when some Alert window closed
	void OnApplicationPause(bool IsPaused)  {
		if(!IsPaused) {
			if(PlusButton != null) {
				if(!isHidden) {
					PlusButton.Refresh();
				}
			}
		}
	}

	//Setting Position
	public void SetPosition(int x, int y) {
		if(PlusButton != null) {
			PlusButton.SetPosition(x, y);
		}
	}

	void OnLevelWasLoaded (int level)
	{
		Hide ();
	}

	void unityhideGplus (string status)
	{
		Hide ();
	}
}
