using UnityEngine;

/// <summary>
/// The pictures of the editor help, one per step (Tutorialhelp shows tutImages[HelpNum - 1]).
/// </summary>
public class TutSprite : MonoBehaviour
{
	public Sprite[] tutImages;
}
