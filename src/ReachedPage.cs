/// <summary>
/// Names which screen was reached: menu, in game, level complete, level fail or others.
/// </summary>
public enum ReachedPage
{
    None = 0,
    Menu,
    InGame,
    LevelComplete,
    LevelFail,
    Others
}
