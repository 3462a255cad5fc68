/// <summary>
/// Lists alert kinds, None at zero, then quit, rate and share.
/// </summary>
public enum AlertType
{
    None = 0,
    Quit,
    Rate,
    Share
}
