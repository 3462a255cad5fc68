using UnityEngine;

// Fits objects laid out for the 1280x720 design screen to the real screen's width (adjustToScreen).
public class UIResolutionSet {

	const float designAspect = 1280f / 720f;

	static float widthFactor()
	{
		return ((float)Screen.width / Screen.height) / designAspect;
	}

	public static float newPosX(float x)
	{
		return x * widthFactor();
	}

	public static float newScaleValue(float scale)
	{
		return scale * widthFactor();
	}
}
