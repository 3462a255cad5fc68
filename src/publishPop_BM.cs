/*
 * A completion and publish popup whose OnEnable staggers three groups of entrance tweens. The
 * first group drops from 200 units above after 0.5 seconds. The second grows from zero starting at
 * 0.5 seconds, 0.2 seconds apart, and the third starts at 0.2 seconds, 0.1 seconds apart, with a
 * back ease. OnEnable also sets GameController.savepoint to Vector3.one. The navigation methods
 * load MainMenu through loading, setting AllMenuController_BikeMaster.startwithPage first where
 * needed.
 */
using UnityEngine;

public class publishPop_BM : MonoBehaviour
{

		public GameObject[] objectsType1;
		public GameObject[] objectsType2;
		public GameObject[] objectsType3;
		public UnityEngine.UI.Text publishTxt;

		private float moveValue = 200f;
		private string[] BadgeNames = {
				"Good Job!",
				"Exciting Drive!",
				"You did it!"
		};

		void OnEnable ()
		{
				
				float delays = 0.5f;
				foreach (GameObject obj in objectsType1) {
						iTween.MoveFrom (obj, iTween.Hash ("y", obj.transform.position.y + moveValue, "time", 0.5f, "delay", 0.5f));
				}


				foreach (GameObject obj in objectsType2) {
						iTween.ScaleFrom (obj, iTween.Hash ("Scale", Vector3.zero, "time", 1f, "delay", delays));
						delays += 0.2f;
				}
				// The delay is reset here, so the third group's timing does not follow on from the
				// second's.
				delays = 0.2f;
				foreach (GameObject obj in objectsType3) {
						iTween.ScaleFrom (obj, iTween.Hash ("Scale", Vector3.zero, "time", 0.3f, "delay", delays, "easeType", iTween.EaseType.easeInOutBack));
						delays += 0.1f;
				}

				GameController.savepoint = Vector3.one;
		}

		public void Close ()
		{

				gameObject.SetActive (false);
				// Restores the normal time scale, so the game runs at full speed once the popup
				// closes.
				Time.timeScale = 1;
		}

		public void Open ()
		{

				gameObject.SetActive (true);
		}

		public void Replay ()
		{
				Close ();

				// Reloads the scene that is loaded now, restarting it from the beginning.
				Application.LoadLevel (Application.loadedLevel);
		}

		public void GoHome ()
		{
						AllMenuController_BikeMaster.startwithPage =  2;
						loading.LoadTheLevel ( "MainMenu");
				
		}

        public void GoHomeMain()
        {
            loading.LoadTheLevel("MainMenu");
        }

		public void NextLevel ()
		{
				// NextLevel also zeroes GameController.starsCollected before going to the main
				// menu, unlike GoHome.
				AllMenuController_BikeMaster.startwithPage = 1;
				GameController.starsCollected = 0;
				GoHomeMain ();
		}

		public void ShowPublishedCode (string code)
		{
				publishTxt.text = code;
		}

		public void Shareit ()
		{
				string message = "I have created my own level, play now. Level code: " + LevelParser._FileName + string.Empty;
		}

		public void ShareFB ()
		{
		}

		public void InviteFriends ()
		{
		}
}
