/*
 * Ends the player's ride on its first non-opponent 2D collision. It switches RBike.obj to the
 * physics character and 3D body, then, outside multiplayer, runs a brief slow motion and points
 * the camera at the rider's head. A trigger named waterTrigger converts the rider the same way,
 * without the slow motion and without the one-time flag.
 */
using UnityEngine;

public class RCollisionTester : MonoBehaviour {

	GameObject mes;

	void Start () {
	
		collided = false;
	}

	bool collided;
	void OnCollisionEnter2D(Collision2D col)
	{
		// The collided flag makes this run once, and contacts involving opponents are ignored.
		if (collided || col.transform.tag == "Opponent" || transform.tag == "Opponent") {
						return;
				}
		collided = true;
		Debug.Log ("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$"+col.gameObject.name);
		RBike.obj.ConvertAnimToPhyChar ();
		RBike.obj.ConvertBodyTo3D (0.5f);

		if(Menu_BikeMaster.IsMultiPlayer){return;}
		 
		 SmoothFollowCs.mee.player = SmoothFollowCs.mee.playerhead;
		makeslow ();
		
	}

	void makefast()
	{
		Debug.Log ("normal");
		Time.timeScale = 1;
		Invoke ("camoff", 2f);
	}
	
	void camoff()
	{
		RBike.obj.holded = 2;
	}
	
	void makeslow()
	{
		// Invoke counts scaled time, so at 0.3 speed the 0.2 s delay lasts about 0.67 s of real
		// time before makefast restores normal speed.
		Time.timeScale = 0.3f;
		Invoke ("makefast", 0.2f);
	}

void OnTriggerEnter2D (Collider2D col)
{
		// Opponents, the opponent bike and layer 22 are ignored.
		if (col.transform.tag == "Opponent" || transform.tag == "Opponent" || col.transform.name == "OpponentBike" || col.gameObject.layer == 22) {
			return;
				}
		if (col.transform.name == "waterTrigger") {
			Debug.Log ("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^" + col.transform.name);
			RBike.obj.ConvertAnimToPhyChar ();
			RBike.obj.ConvertBodyTo3D (0.5f);
		}
}

	void Update()
	{
		
	}


}
