/*
 * Eases this object's parent toward a target after contact. A 3D collision or 2D trigger starts
 * delaytoRotate, which waits delay seconds, enables easing for another delay + 3 seconds, then
 * disables it. Objects tagged moveObj ease toward targetObj, and others toward targetObj's parent.
 */
using UnityEngine;
using System.Collections;

public class circleComponent1 : MonoBehaviour {

	// Use this for initialization

	Vector3 tempRot;
	public float delay;
	float speed = 0.6f;
    public float duration = 1.0f;
    float t = 0;
    public Transform targetObj;
	bool canRotate = false;

	void Start()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Each frame closes duration * deltaTime of the remaining gap; at 1.0 and 60 fps that is
		// about 1/60 of the gap, so motion slows near the target.
		if (canRotate && targetObj) {
            if (this.gameObject.tag == "moveObj")
            {
                transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.position, duration * Time.deltaTime);
                transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.rotation, duration * Time.deltaTime);
            }
            else
            {
                transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.parent.position, duration * Time.deltaTime);
                transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.parent.rotation, duration * Time.deltaTime);
            }
            }
	}

	void rotate()
	{
		transform.position = Vector3.Lerp(transform.position, targetObj.position, Time.deltaTime * speed);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetObj.rotation, Time.deltaTime * speed);
	}

	void OnCollisionEnter(Collision col)
	{
        StartCoroutine("delaytoRotate");
    }


	//use this function for red biycle to move and rotate
	void OnTriggerEnter2D(Collider2D col)
	{
		StartCoroutine("delaytoRotate");
	}
    

	IEnumerator delaytoRotate(){
		
		yield return new WaitForSeconds (delay);
		canRotate = true;
		yield return new WaitForSeconds (delay + 3);
		canRotate = false;
	}
}
