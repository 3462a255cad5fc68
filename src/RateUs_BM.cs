/*
 * Shows a rate prompt with the close button hidden at first. The prompt text comes from
 * AdsManager's rateMessage when one is set, or from the localized "rate_a" text otherwise. RateUs
 * hands off to AdsManager.RateGame, stores the rated flag as 1 and closes the popup.
 */
using UnityEngine;

public class RateUs_BM : MonoBehaviour
{

		public UnityEngine.UI.Text dynmaicText;
		public UnityEngine.UI.Text RateTittle;
		public GameObject CloseBtn;

		private float moveValue = 1000f;

		void Start ()
		{
				CloseBtn.SetActive (false);
		}

		void OnEnable ()
		{
		}

		public void Close ()
		{
				gameObject.SetActive (false);
		}

		public void Open (string str = "Rate to support")
		{
				gameObject.SetActive (true);
				CloseBtn.SetActive (false);
		
				if (AdsManager.Instance.rateMessage != null) {
						dynmaicText.text = AdsManager.Instance.rateMessage;
				} else {
						dynmaicText.text = languageSetup.langObj.getNsetText ("rate_a");
				}

				Debug.Log ("Rating Popup Opened.............................");
				// The name must match EnableCloseBtn exactly, because Invoke finds the method by
				// its string name.
				Invoke ("EnableCloseBtn", 1);
		}

		void EnableCloseBtn ()
		{
				// The popup may have been closed during that second. In that case the button stays
				// hidden.
				if (gameObject.activeInHierarchy && CloseBtn) {
						CloseBtn.SetActive (true);
				}
		}

		public void OpenMenu ()
		{
				Close ();
		}
		
		public void RateUs ()
		{
				AdsManager.Instance.RateGame ();

				PlayerPrefManager.setIntVal (PlayerPrefManager.rated, 1);
				Close ();
		}

		void RateSuccess ()
		{
				// The coin reward falls back to 1000 when rateBonus is zero or negative.
				if(AdsManager.Instance.rateBonus > 0)
						StoreManager.AddCoins(AdsManager.Instance.rateBonus,true);
				else
						StoreManager.AddCoins(1000,true);
				}

		public void AssignText (string str = "Rate to support")
		{
				dynmaicText.text = str;
		}
}
