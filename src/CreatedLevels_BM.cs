using UnityEngine;

/// <summary>
/// The page of the levels the player made: lists them (SlidercreatelvlControlHorizontal), leads to
/// making a new one and back to the user-levels page. showWeb opens the editor tutorial.
/// </summary>
public class CreatedLevels_BM : MonoBehaviour
{
	public UserLevels_BM userLvlsScriptRef;
	public CreateNewLevel_BM createNewLvlScriptRef;

	static string tutorialUrl = "http://levelhost.example/levels/tutorial.php";

	public static void showWeb()
	{
		Application.OpenURL(tutorialUrl);
	}

	public void Open()
	{
		gameObject.SetActive(true);
		SlidercreatelvlControlHorizontal.mee.setCreatedItems();
		BackNavController.Instance.Checklist(gameObject);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void OpenCreateNew()
	{
		Close();
		createNewLvlScriptRef.Open();
	}

	public void Back()
	{
		Close();
		userLvlsScriptRef.Open();
	}

	public void backClose()
	{
		Back();
	}
}
