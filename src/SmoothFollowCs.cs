using UnityEngine;

// The in-game camera: follows the bike (player), or the rider (playerhead) after a crash, from the
// side; the long views pull it further back. It stops when the level is over or the crash camera
// is off (RBike.holded == 2).
public class SmoothFollowCs : MonoBehaviour {

	public static SmoothFollowCs mee;

	public Transform player;
	public Transform playerhead;

	public bool Islongview;
	public bool Islongview2;
	public bool Islongview3;

	public float distance = 12f;
	public float height = 2f;
	public float ahead = 3f;
	public float longviewStep = 3f;
	public float damping = 5f;

	void Awake()
	{
		mee = this;
	}

	void LateUpdate()
	{
		if (!player || (GameController.Instance && GameController.isLevelCompleted) || (RBike.obj && RBike.obj.holded == 2))
		{
			return;
		}
		float back = distance;
		if (Islongview) back += longviewStep;
		if (Islongview2) back += longviewStep;
		if (Islongview3) back += longviewStep;
		Vector3 target = new Vector3(player.position.x + ahead, player.position.y + height, player.position.z - back);
		transform.position = Vector3.Lerp(transform.position, target, damping * Time.deltaTime);
	}
}
