using UnityEngine;

// The pause page: GameController opens it when the app is left; the game stands still
// (no time, no bike controls) until it is closed.
public class Pause_BikeMaster : MonoBehaviour {

	GameObject Uicontrolobj;

	public void Open()
	{
		if(gameObject.activeSelf)
		{
			return;
		}
		gameObject.SetActive(true);
		Uicontrolobj= GameObject.Find("UICamera(Controls)(Clone)");
		if(Uicontrolobj)
		Uicontrolobj.SetActive(false);
		BikeUpgrade.IsGamePaused = true;
		Time.timeScale = 0;
		BackNavController.Instance.Checklist(gameObject);
	}

	public void Close()
	{
		if(Uicontrolobj)
		Uicontrolobj.SetActive(true);
		gameObject.SetActive(false);
		BikeUpgrade.IsGamePaused = false;
		Time.timeScale = 1;
	}

	public void backClose()
	{
		Close();
	}
}
