using UnityEngine;

/// <summary>
/// Swipe selector driven by ImageDisplayXYHorizontal. A mouse drag that starts inside activeArea
/// moves the value by one step per pxDistBetweenValues pixels (within 0..maxValue); on release it
/// snaps to the nearest whole value. A press and release without a drag on the left or right edge
/// rect switches one value down or up. Areas are in GUI coordinates under matrix.
/// smoothValue follows the value for drawing.
/// </summary>
public class SwipeControlXY : MonoBehaviour
{
	// True while the last press has not been dragged, so a button under it may take the click.
	public static bool canClickable = true;

	public Vector2 pxDistBetweenValues = new Vector2(100f, 100f);
	public Vector2 maxValue;
	public Vector2 smoothValue;
	public Matrix4x4 matrix = Matrix4x4.identity;
	public Rect activeArea;
	public Rect leftEdgeRectForClickSwitch;
	public Rect rightEdgeRectForClickSwitch;
	public float clickMaxDrag = 5f;		// pixels a press may move and still count as a click
	public float smoothSpeed = 10f;

	private Vector2 value;
	private Vector2 pressPoint;
	private Vector2 pressValue;
	private bool pressed;

	public void SetActiveArea(Rect area)
	{
		activeArea = area;
	}

	// The places beside the area, where the previous and the next value are shown.
	public void CalculateEdgeRectsFromActiveArea(Rect area)
	{
		leftEdgeRectForClickSwitch = new Rect(area.x - area.width, area.y, area.width, area.height);
		rightEdgeRectForClickSwitch = new Rect(area.x + area.width, area.y, area.width, area.height);
	}

	public void Setup()
	{
		value = Clamp(value);
		smoothValue = value;
		pressed = false;
	}

	void Update()
	{
		Vector2 p = MousePoint();
		if (Input.GetMouseButtonDown(0) && (activeArea.Contains(p) || leftEdgeRectForClickSwitch.Contains(p) || rightEdgeRectForClickSwitch.Contains(p)))
		{
			pressed = true;
			canClickable = true;
			pressPoint = p;
			pressValue = value;
		}
		if (pressed && Input.GetMouseButton(0))
		{
			Vector2 moved = p - pressPoint;
			if (moved.magnitude > clickMaxDrag)
				canClickable = false;
			if (!canClickable)
				value = Clamp(new Vector2(pxDistBetweenValues.x != 0 ? pressValue.x - moved.x / pxDistBetweenValues.x : 0f,
				                          pxDistBetweenValues.y != 0 ? pressValue.y - moved.y / pxDistBetweenValues.y : 0f));
		}
		if (pressed && Input.GetMouseButtonUp(0))
		{
			pressed = false;
			value = new Vector2(Mathf.Round(value.x), Mathf.Round(value.y));
			if (canClickable && leftEdgeRectForClickSwitch.Contains(p))
				value.x -= 1f;
			else if (canClickable && rightEdgeRectForClickSwitch.Contains(p))
				value.x += 1f;
			value = Clamp(value);
		}
		if (pressed)
			smoothValue = value;
		else
			smoothValue = Vector2.Lerp(smoothValue, value, Mathf.Min(1f, Time.deltaTime * smoothSpeed));
	}

	// The mouse in GUI coordinates (y from the top), taken back through the drawing matrix; it only
	// moves and turns (scale one), so the turned-back offset from its origin is the local point.
	Vector2 MousePoint()
	{
		float dx = Input.mousePosition.x - matrix.m03;
		float dy = Screen.height - Input.mousePosition.y - matrix.m13;
		return new Vector2(matrix.m00 * dx + matrix.m10 * dy, matrix.m01 * dx + matrix.m11 * dy);
	}

	Vector2 Clamp(Vector2 v)
	{
		return new Vector2(Mathf.Clamp(v.x, 0f, maxValue.x), Mathf.Clamp(v.y, 0f, maxValue.y));
	}
}
