using UnityEngine;

/// <summary>
/// Where the editor puts the next object taken from the inventory: point is its offset from the
/// middle of the view, stepped after each placement so new objects do not cover each other.
/// RTController sets it back to zero when the scene is touched.
/// </summary>
public class Inventory
{
	public static Vector2 point = Vector2.zero;

	public static Vector3 NextPosition(Transform view)
	{
		Vector3 pos = new Vector3(view.position.x + point.x, view.position.y + point.y, 0f);
		point.x += 2f;
		return pos;
	}
}
