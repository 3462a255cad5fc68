/// <summary>
/// Screen edges for a web view transition, with None as zero.
/// </summary>
public enum UniWebViewTransitionEdge
{
    None = 0,
    Top,
    Left,
    Bottom,
    Right
}
