/*
 * Starts one looping iTween effect on its own object in Start: a ping-pong scale, a ping-pong
 * rotation or a repeating punch, each using the shared Time and Delay values. StopTween halts any
 * tween on the object and resets its rotation and scale.
 */
using UnityEngine;

public class All_LS_Animations : MonoBehaviour 
{
	public bool isScale;
	public float ScaleX,ScaleY,ScaleZ;

	public bool isRotate;
	public float RotateX,RotateY,RotateZ;

	public bool  isPunch;
	public float PunchX,PunchY,PunchZ;

	public string StartScale = "Give Scale values Here...";
	public string StartRotae = "Give Rotation values Here...";
	public string StartBloom = "Give Punch values Here...";
	public string  TimeNDelay = "Give Time N Delay  values Here...";	

	public float Time = 1f;
	public float Delay = 0.5f;

	// Use this for initialization
	void Start () 
	{
		// Only the first flag that is set runs, so with isScale and isRotate both true only the
		// scale tween starts.
		if (isScale) {
			OnScale ();
		} else if (isRotate) {
			OnRotate ();
		} else if (isPunch) {
			OnPunch ();
		}
	}

	void OnScale ()
	{
		iTween.ScaleBy (gameObject,iTween.Hash("x",ScaleX, "y",ScaleY , "z",ScaleZ, "time",Time,"delay",Delay,"easeType", iTween.EaseType.easeInOutSine,"islocal",true,"loopType",iTween.LoopType.pingPong));
	}
	public void OnRotate ()
	{
		// Starting at the negated angles makes the ping-pong swing evenly around zero, e.g.
		// RotateZ 15 swings between -15 and 15.
		gameObject.transform.eulerAngles = new Vector3 (-RotateX , -RotateY ,-RotateZ);
		iTween.RotateTo (gameObject,iTween.Hash("x",RotateX, "y",RotateY , "z",RotateZ, "time",Time,"delay",Delay,"easeType", iTween.EaseType.easeInOutSine,"islocal",true,"loopType",iTween.LoopType.pingPong));
	}
	void OnPunch ()
	{
		iTween.PunchScale (gameObject,iTween.Hash("y",PunchY , "time",Time,"delay",Delay,"islocal",true, "loopType", iTween.LoopType.loop));
	}
	public void StopTween ()
	{
		iTween.Stop (gameObject);
		gameObject.transform.eulerAngles = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
	}
}
