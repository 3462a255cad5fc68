using UnityEngine;

/// <summary>
/// A save point of a user level: the bike passing it keeps its place in savepos (zero: none yet).
/// </summary>
public class triggercheck : MonoBehaviour
{
	public static Vector3 savepos = Vector3.zero;

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "BikeCollisionBody")
			savepos = transform.position;
	}
}
