/*
 * Animates a profile panel in each time it becomes active. Open and Close only toggle the object,
 * and each reactivation runs OnEnable again. The first group slides in from 1000 units above, the
 * second grows from zero scale one after another, and the third fades in.
 */
using UnityEngine;

public class Profile_BM : MonoBehaviour
{

		public GameObject[] objectsType1;
		public GameObject[] objectsType2;
		public GameObject[] objectsType3;

		public UnityEngine.UI.Image profPic;


		public UnityEngine.UI.Text totalPlays;
		public UnityEngine.UI.Text Wins;
		public UnityEngine.UI.Text Lost;
		public UnityEngine.UI.Text Name;

		public GameObject detailsObj;

		public GameObject fbLogBtn;
		private float moveValue = 1000f;

		void Start ()
		{

		}

		public void checkConnection ()
		{
		}

		void OnEnable ()
		{


				foreach (GameObject obj in objectsType1) {
						// Stops any tween still running on the object, so a quick reopen starts a
						// fresh slide instead of stacking a second one.
						iTween.Stop (obj);
						iTween.MoveFrom (obj, iTween.Hash ("y", obj.transform.position.y + moveValue, "time", 1f, "delay", 0f));
				}

				float delays = 0.2f;
				foreach (GameObject obj in objectsType2) {
						iTween.Stop (obj);
						iTween.ScaleFrom (obj, iTween.Hash ("Scale", Vector3.zero, "time", 0.3f, "delay", delays));
						// The delay starts at 0.2 and grows per object, so three objects start at
						// 0.2, 0.4 and 0.6 seconds.
						delays += 0.2f;
				}
				foreach (GameObject obj in objectsType3) {
						iTween.Stop (obj);
						iTween.FadeFrom (obj, iTween.Hash ("a", 0, "time", 1f));
				}
				checkConnection ();
		}

		public void Close ()
		{
				gameObject.SetActive (false);
		}

		public void Open ()
		{
				Debug.Log (" open mgg ");
				gameObject.SetActive (true);


		}
}
