using UnityEngine;

// Sits on the rider's upper body. The bikes call LeanForward/LeanBackWard/LeanNormal/RidePose every
// physics step and the body turns smoothly toward that pose.
public class CharController : MonoBehaviour {

	public static CharController obj;

	public float leanForwardAngle = -30f;
	public float leanBackwardAngle = 25f;
	public float rideAngle = -12f;
	public float turnSpeed = 8f;

	Vector3 normalAngles;
	float poseAngle;

	void Awake()
	{
		obj = this;
		normalAngles = transform.localEulerAngles;
	}

	void Update()
	{
		transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(normalAngles + new Vector3(0f, 0f, poseAngle)), turnSpeed * Time.deltaTime);
	}

	public void LeanForward()
	{
		poseAngle = leanForwardAngle;
	}

	public void LeanBackWard()
	{
		poseAngle = leanBackwardAngle;
	}

	public void LeanNormal()
	{
		poseAngle = 0f;
	}

	public void RidePose()
	{
		poseAngle = rideAngle;
	}
}
