/// <summary>
/// Names single axes, axis pairs, and all three axes together.
/// </summary>
public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ
}
