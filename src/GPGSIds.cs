/// <summary>
/// Holds string constants for one leaderboard and ten achievements. Because they are const, the
/// compiler copies each value into any code that reads it, so a changed value only takes effect in
/// code that is rebuilt against this class.
/// </summary>
public static class GPGSIds {
    public const string achievement_booster = "ACHIEVEMENT_BOOSTER_ID";
    public const string leaderboard_leaderboard = "LEADERBOARD_ID";
    public const string achievement_artful_escape = "ACHIEVEMENT_ARTFUL_ESCAPE_ID";
    public const string achievement_experienced = "ACHIEVEMENT_EXPERIENCED_ID";
    public const string achievement_famous = "ACHIEVEMENT_FAMOUS_ID";
    public const string achievement_extreme = "ACHIEVEMENT_EXTREME_ID";
    public const string achievement_collector = "ACHIEVEMENT_COLLECTOR_ID";
    public const string achievement_ambush = "ACHIEVEMENT_AMBUSH_ID";
    public const string achievement_ultimate = "ACHIEVEMENT_ULTIMATE_ID";
    public const string achievement_you_cant_stop_me = "ACHIEVEMENT_YOU_CANT_STOP_ME_ID";
    public const string achievement_fine_play = "ACHIEVEMENT_FINE_PLAY_ID";
}
