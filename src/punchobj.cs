/*
 * Runs an endless open-and-close cycle. Open swings Door1 to local y 115 and Door2 to -115 and
 * pushes punchobjnew to local z -3. Close returns both doors to 0 and punchobjnew to z 0.5. Each
 * method schedules the other after Timetofinish seconds, so with the default of 1 a full cycle
 * takes 2 seconds.
 */
using UnityEngine;

public class punchobj : MonoBehaviour
{
		public GameObject Door1;
		public GameObject Door2;
		public GameObject punchobjnew;

		public float Timetofinish = 1f;
		// Use this for initialization
		void Start ()
		{
				Open ();
		}
	
		// Update is called once per frame
		void Update ()
		{
		}

		void Open ()
		{
				iTween.RotateTo (Door1, iTween.Hash ("y", 115, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
				iTween.RotateTo (Door2, iTween.Hash ("y", -115, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
				iTween.MoveTo (punchobjnew, iTween.Hash ("z", -3, "time", 0.5, "delay", 0, "easetype", "easeoutback", "islocal", true));
				// The name must match Close exactly, because Invoke finds the method by its string
				// name, and this call is what keeps the cycle going.
				Invoke ("Close", Timetofinish);
		}

		void Close ()
		{
				iTween.RotateTo (Door1, iTween.Hash ("y", 0, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
				iTween.RotateTo (Door2, iTween.Hash ("y", 0, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
				iTween.MoveTo (punchobjnew, iTween.Hash ("z", 0.5, "time", 0.5, "delay", 0, "easetype", "easeoutback", "islocal", true));
				Invoke ("Open", Timetofinish);
		}
}
