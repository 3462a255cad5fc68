using UnityEngine;

/// <summary>
/// The editor tutorial: MainPopUp shows the picture of the step HelpCount, helpArrow points at
/// what to use. RTController moves the steps on when the asked object is placed, turned or
/// deleted; a tap on the popup moves on the steps that only explain. Deadpoint is the height
/// under the lowest object (RTController keeps it there): a test bike that falls below it is
/// brought back to editing.
/// </summary>
public class TutorialCheck : MonoBehaviour
{
	public static TutorialCheck mee;
	public static bool inTutorialMoode = false;
	public static int HelpCount;
	public static float Deadpoint = -10f;

	public bool tutorialScene;	// set in the Inspector on the tutorial's editor scene
	public GUITexture MainPopUp;
	public Texture[] allTextures;
	public GUITexture helpArrow;
	public Texture[] Arrowdirection;
	public GameObject[] planess;

	void Awake()
	{
		mee = this;
		inTutorialMoode = tutorialScene;
		HelpCount = 0;
		Deadpoint = -10f;
	}

	void Start()
	{
		MainPopUp.enabled = inTutorialMoode;
		helpArrow.enabled = false;
		if (inTutorialMoode)
			MainPopUp.texture = allTextures[HelpCount];
	}

	void Update()
	{
		if (MainView.nowinTestMode && RBike.obj && RBike.obj.transform.position.y < Deadpoint)
			MainView.mee.gotoEditScene();

		if (!inTutorialMoode || !Input.GetMouseButtonDown(0) || !MainPopUp.HitTest(Input.mousePosition))
			return;
		// Steps 1, 2 and 5 to 8 wait for RTController.
		if (HelpCount == 1 || HelpCount == 2 || (HelpCount >= 5 && HelpCount <= 8))
			return;
		if (HelpCount + 1 < allTextures.Length)
		{
			HelpCount++;
			MainPopUp.texture = allTextures[HelpCount];
			helpArrow.enabled = false;
		}
		else
		{
			// The last picture is closed by a tap: the editor is free to use.
			inTutorialMoode = false;
			MainPopUp.enabled = false;
			helpArrow.enabled = false;
		}
	}
}
