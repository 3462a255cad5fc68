/// <summary>
/// Scales GUITexture buttons laid out for a reference screen: after buttoncalculations a button
/// is Screen.width / ydashval wide and Screen.width / zval high, its reference size scaled by the
/// screen width, so it keeps its shape.
/// </summary>
public class Guitexscale
{
	public static float ydashval = 1f;
	public static float zval = 1f;

	public static void buttoncalculations(float width, float height, int refWidth, int refHeight)
	{
		ydashval = refWidth / width;
		zval = refWidth / height;
	}
}
