using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A numbered tile of the user-levels list (SliderControlVertical writes its serial number).
/// </summary>
public class Tile : MonoBehaviour
{
	public Text srNoTxt;
}
