using UnityEngine;

public class RCamFollow : MonoBehaviour {
	
	public Transform Target;
	private Vector3 dir;
	float dist = 5;
	// Use this for initialization
	void Start () {
		dir = transform.position - Target.position;
		dir.Normalize();
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.position = Vector3.Lerp(transform.position,Target.position + dir * dist,0.5f);
	}
}
