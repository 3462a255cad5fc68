using UnityEngine;
using System.Collections;

public class AngleRotateTrigger : MonoBehaviour {

	public float delay;
    public float duration = 1.0f;
    public GameObject objectToMove;
	public Transform targetObj;
	float speed = 0.6f;

	float t = 0;
	bool canRotate = false;
	
	// Update is called once per frame
	void Update () {
		if (canRotate) {
            
            objectToMove.transform.position = Vector3.Lerp(objectToMove.transform.position, targetObj.position, duration * Time.deltaTime);
            objectToMove.transform.rotation = Quaternion.Slerp(objectToMove.transform.rotation, targetObj.rotation, duration * Time.deltaTime);
		}
	}

	void OnCollisionEnter(Collision col)
	{
        print("col.gameObject.name" + col.gameObject.name);
        StartCoroutine("delaytoRotate");
    }


	//use this function for red biycle to move and rotate
	
	void OnTriggerEnter2D(Collider2D col)
	{
        StartCoroutine("delaytoRotate");
    }
	


	// use this for the kart to move and rotate
	// use Rigidbody2D in gameObject

    void OnCollisionEnter2D(Collision2D col)
    {
        Debug.LogError("Col 2d");
        StartCoroutine("delaytoRotate");
    }
	

	IEnumerator delaytoRotate(){
		
		yield return new WaitForSeconds (delay);
		canRotate = true;
	}
}
