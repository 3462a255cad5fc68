using UnityEngine;

/// <summary>
/// Counts the flips of the bike it is put on: each full turn adds one to score (the user-level
/// result screen pays ten points a flip).
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
	public static int score;

	private float lastAngle;
	private float turned;

	void Start()
	{
		score = 0;
		lastAngle = transform.eulerAngles.z;
	}

	void Update()
	{
		float angle = transform.eulerAngles.z;
		turned += Mathf.Repeat(angle - lastAngle + 180f, 360f) - 180f;
		lastAngle = angle;
		if (Mathf.Abs(turned) >= 360f)
		{
			score++;
			turned = 0f;
		}
	}
}
