/*
 * Returns the parent object to its starting position 10 seconds after anything on layer 8 stops
 * touching it; each such exit starts another wait.
 */
using UnityEngine;
using System.Collections;

public class Disablelift : MonoBehaviour {
	bool isdisable;
	Vector3 startpos;
	// Use this for initialization
	void  Start (){
		startpos = transform.parent.position;
	}
	void OnCollisionExit(Collision col){
		if (col.gameObject.layer == 8) {
			StartCoroutine(waitforreset());
			
		}
	}
	IEnumerator waitforreset(){
		yield return new WaitForSeconds(10);
		this.transform.parent.position = startpos;
	}
}
