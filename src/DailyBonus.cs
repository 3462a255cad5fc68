/*
 * Shows the daily gift boxes, pays the day's coins when the player claims them, then shrinks the
 * panel away. Start locks or unlocks each box using a stored int array and the day counter kept by
 * DailyBonusTimer. ClaimTheBonus pays through DailyBonusTimer.AddDailyCoins, which advances that
 * counter, then plays the closing tweens that end in CloseDailyBonus.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus : MonoBehaviour {

	public static int BonusIndex;
	public static int CurrentDay ;
	public GameObject[] GiftBox;
	public Sprite Lock;
	public Sprite Unlcok;
	public Text RewardMoneyText;
	public GameObject BonusDiplayAmount;
	public GameObject ClaimButton;
	int[] days;
	GameObject GameObj;
	private Vector3 TextScaleVal = new Vector3(1.0f, 1.0f , 1.0f);
	public static DailyBonus Instance = null;

	void Awake()
	{
		Instance = this;
	}
	void Start () {
		days = PlayerPrefsX.GetIntArray (StoreManager.DailyBonusData);
		Debug.Log ("DayLength:=" + days.Length);
		for(int i=0; i<days.Length; i++)
		{
			// A box is unlocked when its stored value is 0 or its index is at most the current
			// day; GiftBox must be at least as long as the stored array.
			if (days [i] == 0 || i <= DailyBonusTimer.GetCurrentDay ()) {
				GiftBox [i].GetComponent<Image> ().sprite = Unlcok;
			} else {
				GiftBox [i].GetComponent<Image> ().sprite = Lock;
			}
		}
		for (int i = 0; i < GiftBox.Length; i++)
		{
			if (GiftBox [i].GetComponentInChildren<Text> ()) {
				GiftBox [i].GetComponentInChildren<Text> ().text = "Day" + (i + 1);
			}
		}

		CurrentDay = DailyBonusTimer.GetCurrentDay ();

	}
	public void ClaimTheBonus()
	{
		StoreManager.AddCoins (DailyBonusTimer.AddDailyCoins (), true);

		isClaimed ();
		if (PushNotificator.mee) {
			PushNotificator.ShowwklylNotification (90000);
		}
	}
	private void isClaimed()
	{
		for (int i = 0; i < GiftBox.Length; i++)
		{
			iTween.ScaleTo(GiftBox[i], iTween.Hash(  "x", 0 , "y" , 0 , "time", 0.3));	
		}
		iTween.ScaleTo(BonusDiplayAmount,iTween.Hash(  "x", 0 , "y" , 0 , "time", 0.3 , "delay" , 0.2));
		iTween.ScaleTo(ClaimButton,iTween.Hash(  "x", 0 , "y" , 0 , "time", 0.3 ,  "delay" , 0.2));
		iTween.ScaleTo(RewardMoneyText.gameObject  ,iTween.Hash( "x", 1 , "y" , 1 , "time" , 0.5 , "delay" , 0.5));
		RewardMoneyText.text = "You won $" + 500;
		// The panel shrinks after a 2 s delay, and iTween then calls CloseDailyBonus on this
		// object to deactivate it.
		iTween.ScaleTo(gameObject,iTween.Hash(  "x", 0 , "y" , 0 , "time", 0.5 ,  "delay" , 2 ,"onComplete", "CloseDailyBonus" , "onCompleteTarget", this.gameObject));
	}
	public void CloseDailyBonus()
	{
		CancelInvoke ("CloseDailyBonus");
		if (GameObj != null) {
			iTween.Stop (GameObj);			
		}
		this.gameObject.SetActive (false);
	}
}
