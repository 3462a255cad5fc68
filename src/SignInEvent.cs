/// <summary>
/// Sign-in event kinds; only None, valued zero, is defined.
/// </summary>
public enum SignInEvent
{
    None = 0
}
