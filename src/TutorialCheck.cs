using UnityEngine;

/// <summary>
/// The editor tutorial's state, which RTController and TestInventory read: MainPopUp shows the
/// picture of the step HelpCount, helpArrow points at what to use. Deadpoint is the height under
/// the lowest object (RTController keeps it there): a test bike that falls below it is brought
/// back to editing.
/// </summary>
public class TutorialCheck : MonoBehaviour
{
	public static TutorialCheck mee;
	public static bool inTutorialMoode = false;
	public static int HelpCount;
	public static float Deadpoint = -10f;

	public GUITexture MainPopUp;
	public Texture[] allTextures;
	public GUITexture helpArrow;
	public Texture[] Arrowdirection;
	public GameObject[] planess;

	void Awake()
	{
		mee = this;
		HelpCount = 0;
		Deadpoint = -10f;
	}

	void Start()
	{
		MainPopUp.enabled = inTutorialMoode;
		helpArrow.enabled = false;
	}

	void Update()
	{
		if (MainView.nowinTestMode && RBike.obj && RBike.obj.transform.position.y < Deadpoint)
			MainView.mee.gotoEditScene();
	}
}
