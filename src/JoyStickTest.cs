using UnityEngine;

// Sits on the lean joystick of the controls; while it is shown, RBike leans by dragging it.
public class JoyStickTest : MonoBehaviour {

	public static bool joystickActivated;

	void OnEnable()
	{
		joystickActivated = true;
	}

	void OnDisable()
	{
		joystickActivated = false;
	}
}
