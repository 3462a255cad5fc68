/// <summary>
/// Picks which part of a transform to act on: position, rotation or scale.
/// </summary>
public enum TransformProperty
{
    POSITION,
    ROTATION,
    SCALE
}
