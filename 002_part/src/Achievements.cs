/// <summary>
/// Achievement identifiers numbered from 0; TotalAchievement equals 14, the number of entries
/// before it, so it can serve as a count or array size.
/// </summary>
public enum Achievements
{
    CompleteTutorial = 0,
    ThrowOneSpecialPunch,
    OneComboBreak,
    Execute3HitCombo,
    Execute4HitCombo,
    Execute5HitCombo,
    Execute6HitCombo,
    UpgradePlayer,
    Throw35Punches,
    FinishWith100Health,
    CompleteTournament,
    ShareOnTwitter,
    ShareOnFacebook,
    ShareYoueFriend,
    TotalAchievement
};
