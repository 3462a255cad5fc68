/*
 * Runs the discount offer popup. Enabling it plays the entrance tweens and labels the buy button
 * with a string stored in PlayerPrefs under product 12's id, or "Buy" if none is stored. BuyIt
 * starts the purchase of product 12 and closes the popup, and AssignText copies
 * AdsManager.Instance.discountText into the dynamic label.
 */
using UnityEngine;

public class DiscountPop_BM : MonoBehaviour {

	//Script Refs
	public Menu_BikeMaster menuScriptRef;
	
	//Animation stuff
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public UnityEngine.UI.Text BuyText;
	public UnityEngine.UI.Text dynmaicText;
	private float moveValue = 1000f;

	void Start () {
	
	}

	void OnEnable()
	{
		foreach(GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
		}
		
		float delay = 0.5f;
		foreach(GameObject obj in objectsType2)
		{
			iTween.Stop(obj);
			// Type2 objects scale up one after another, at 0.5, 0.7, 0.9 s and so on.
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			delay += 0.2f;
		}
		
		foreach(GameObject obj in objectsType3)
		{
			iTween.Stop(obj);
			iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
		}

		BuyText.text = PlayerPrefs.GetString (AdsManager.Instance.productIds [12].id, "Buy");
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Open()
	{
		gameObject.SetActive (true);
		
	}
	
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0f);
	}

	public void BuyIt()
	{
		Purchaser.Instance.BuyProductID(12);
		Close ();
	}

	public void AssignText(string str = "Share to support")
	{
		dynmaicText.text = AdsManager.Instance.discountText;
	}
}
