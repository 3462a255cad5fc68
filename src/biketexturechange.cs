using UnityEngine;

// Sits on the older menu's bike: when the menu flags a bike or pack click (or buy), the bike takes
// the paint of Menu.bikenumber.
public class biketexturechange : MonoBehaviour {

	public static bool isbikeclicked;

	public Renderer bikeRenderer;
	public Texture[] bikeTextures;

	void Update()
	{
		if (isbikeclicked)
		{
			isbikeclicked = false;
			bikeRenderer.material.mainTexture = bikeTextures[Menu.bikenumber - 1];
		}
	}
}
