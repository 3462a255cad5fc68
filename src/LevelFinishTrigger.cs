/*
 * Reacts when an object named BikeCollisionBody enters this 2D trigger: in editor mode it advances
 * the tutorial help while help mode is on; otherwise it reports level completion with this
 * trigger's position, unless the level is already completed.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour {
	public bool isEditor;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D colInfo)
	{
		if(isEditor){
			if(colInfo.name == "BikeCollisionBody"){
				if(Tutorialhelp.Obj && Tutorialhelp.HelpMode){
					Tutorialhelp.Helpcount++;
					Tutorialhelp.Obj.Nexthelp();
				}
			}

			return;
		}

		if(colInfo.name == "BikeCollisionBody")
		{
			Debug.Log( colInfo.name + "---aaa   " + this.name);

			if(! GameController.isLevelCompleted)
				GameController.NotifyLevelComplete(transform.position);
		}
	}
}
