using UnityEngine;

/// <summary>
/// The editor camera: while no object is being moved or turned (cameraSliderOnn, set by
/// RTController), a mouse drag slides the view over the level, within the Inspector limits.
/// </summary>
public class RTCameraController : MonoBehaviour
{
	public static RTCameraController me;
	public bool cameraSliderOnn = true;
	public float minX = -20f, maxX = 1100f, minY = -10f, maxY = 30f;

	private Camera cam;
	private Vector3 lastMouse;

	void Awake()
	{
		me = this;
		cam = GetComponent<Camera>();
	}

	void Update()
	{
		if (MainView.nowinTestMode || !Input.GetMouseButton(0) || Input.GetMouseButtonDown(0) || !cameraSliderOnn)
		{
			lastMouse = Input.mousePosition;
			return;
		}
		// The level lies at z = 0: the drag is measured there, so the ground follows the finger.
		float depth = -transform.position.z;
		Vector3 from = cam.ScreenToWorldPoint(new Vector3(lastMouse.x, lastMouse.y, depth));
		Vector3 to = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, depth));
		Vector3 pos = transform.position - (to - from);
		transform.position = new Vector3(Mathf.Clamp(pos.x, minX, maxX), Mathf.Clamp(pos.y, minY, maxY), transform.position.z);
		lastMouse = Input.mousePosition;
	}
}
