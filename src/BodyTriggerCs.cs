using UnityEngine;

/// <summary>
/// On the rider's body: reaching the end of a user level (LevelComplete_End) completes it, in the
/// editor's test ride (EditorlevelComplete) or in a played user level (Islevelcompleted), and
/// shows the pages set for that scene.
/// </summary>
public class BodyTriggerCs : MonoBehaviour
{
	public static bool EditorlevelComplete;
	public static bool Islevelcompleted;

	public GameObject[] completePages;

	void Start()
	{
		EditorlevelComplete = false;
		Islevelcompleted = false;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name != "LevelComplete_End" || EditorlevelComplete || Islevelcompleted)
			return;
		if (MainView.nowinTestMode)
			EditorlevelComplete = true;
		else
			Islevelcompleted = true;
		foreach (GameObject page in completePages)
			page.SetActive(true);
	}
}
