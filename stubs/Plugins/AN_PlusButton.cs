// Stand-in for the Android native plug-in's Google+ (+1) button: the constructor, enums and calls that
// GPlusButtonHandler uses. There is no native view; each call prints what it would do.
using UnityEngine;

public enum AN_PlusBtnSize { STANDARD }

public enum AN_PlusBtnAnnotation { INLINE }

public class AN_PlusButton
{
	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
	{
		Debug.Log("[plus button] created for " + url);
	}

	public void SetGravity(TextAnchor gravity)
	{
		Debug.Log("[plus button] gravity " + gravity);
	}

	public void SetPosition(int x, int y)
	{
		Debug.Log("[plus button] position " + x + ", " + y);
	}

	public void Show()
	{
		Debug.Log("[plus button] shown");
	}

	public void Hide()
	{
		Debug.Log("[plus button] hidden");
	}

	public void Refresh()
	{
		Debug.Log("[plus button] refreshed");
	}
}
