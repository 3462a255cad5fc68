using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The level editor's main view: holds the placed objects (saved by LevelParser), switches test
/// mode on and off and shows the delete (close) button box while an object is selected.
/// </summary>
public class MainView : MonoBehaviour
{
	public static MainView mee;
	public static List<GameObject> allobjs = new List<GameObject>();
	public static bool nowinTestMode = false;
	// In GUI coordinates (y from the top); RTController deletes the selected object on a press
	// inside it. Off screen while nothing is selected.
	public static Rect closeBtnBox = new Rect(-10000f, -10000f, 0f, 0f);

	public Camera cameraUsing;
	public Texture closeBtnTex;
	public GameObject editorControls;	// inventory, buttons and the RTController: hidden while testing
	public Behaviour cameraFollow;		// follows the bike while testing
	public GameObject bikePrefab;
	public Transform startPoint;
	public publishPop_BM publishPop;

	private GameObject testBike;
	private Vector3 editCamPos;

	void Awake()
	{
		mee = this;
		nowinTestMode = false;
		if (cameraFollow)
			cameraFollow.enabled = false;
	}

	void Update()
	{
		if (!nowinTestMode && RTController.selectedObject != null)
			closeBtnBox = new Rect(Screen.width * 0.8f, Screen.height * 0.425f, Screen.width * 0.2f, Screen.height * 0.15f);
		else
			closeBtnBox = new Rect(-10000f, -10000f, 0f, 0f);
	}

	void OnGUI()
	{
		if (closeBtnBox.x >= 0 && closeBtnTex)
			GUI.DrawTexture(closeBtnBox, closeBtnTex);
	}

	// Test button: rides the level as it stands.
	public void TestLevel()
	{
		if (nowinTestMode)
			return;
		nowinTestMode = true;
		BodyTriggerCs.EditorlevelComplete = false;
		editCamPos = cameraUsing.transform.position;
		editorControls.SetActive(false);
		testBike = Instantiate(bikePrefab, startPoint.position, Quaternion.identity);
		if (cameraFollow)
			cameraFollow.enabled = true;
	}

	// Back from test mode to editing, with the objects where they were.
	public void gotoEditScene()
	{
		nowinTestMode = false;
		BodyTriggerCs.EditorlevelComplete = false;
		if (RBike.obj)
			RBike.obj.ClearBikeSet();
		if (testBike)
			Destroy(testBike);
		if (cameraFollow)
			cameraFollow.enabled = false;
		cameraUsing.transform.position = editCamPos;
		editorControls.SetActive(true);
		Time.timeScale = 1f;
	}

	// Save button: keeps the level on this device (LevelComplte_BikeMaster's Publish uploads it).
	public void SaveLevel()
	{
		LevelParser.mee.saveToServer(true);
	}

	// Called by LevelParser once a level is published: shows its code.
	public void checkLevels()
	{
		if (publishPop)
		{
			publishPop.Open();
			publishPop.ShowPublishedCode(LevelParser._FileName);
		}
	}
}
