/// <summary>
/// Reward kinds, with None as zero, then coins, unlocks, resume, bike and cash rewards.
/// </summary>
public enum RewardType
{
    None = 0,
    Coins,
    Unlock,
    WatchToResume,
    ThirdBike,
    NinthBike,
    FreeCash
}
