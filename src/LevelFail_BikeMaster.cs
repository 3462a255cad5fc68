/*
 * Animates a failure panel each time it is enabled: objectsType1 slide in from the left,
 * objectsType2 grow from zero one after another, and a random failure line appears. Other methods
 * hide or show the panel, reload the current scene or load the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFail_BikeMaster : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public Text textToShow;
	 
	private float moveValue = 100f; 
	private string[] failText = new string[]{"Try  again now!", "You Failed!", "Track Crash!", "Bike Busted!"};

	// Use this for initialization
	void OnEnable () 
	{
		Time.timeScale = 1f;

		foreach(GameObject _obj in objectsType1)
		{
			iTween.MoveFrom(_obj, iTween.Hash("x", _obj.transform.position.x - moveValue, "time", 0.5f, "delay", 0f));
		}

		float _delayTime = 0.5f;

		foreach(GameObject _obj in objectsType2)
		{
			iTween.ScaleFrom(_obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", _delayTime));
			// Each later object starts 0.2 s after the previous one, so the delays run 0.5, 0.7,
			// 0.9 s and so on.
			_delayTime += 0.2f;
		}

		// Integer Random.Range excludes its upper bound, so the index is 0 to 3.
		textToShow.text = failText[Random.Range(0, failText.Length)];
		
		if(Audiomanger.Obj){
			Audiomanger.Obj.Levelfailsound();}

	}

		
	public void Close()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1f;
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	
	public void Replay()
	{
		Close();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void GoHome()
	{
		loading.LoadTheLevel("MainMenu");
		GameController.totalFails = 0;
	}
}
