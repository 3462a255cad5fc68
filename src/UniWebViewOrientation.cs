/// <summary>
/// Web view orientation: portrait is zero and landscape is one.
/// </summary>
public enum UniWebViewOrientation
{
    Portrait = 0,
    LandScape
}
