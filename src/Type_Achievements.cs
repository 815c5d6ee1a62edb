/// <summary>
/// Achievements that can be unlocked. Blank lines split them into three groups, and each value's
/// position sets its number.
/// </summary>
public enum Type_Achievements
{
    OnHolidays,
    BookWorm,
    RookieAce,
    WelcomeOnBoard,
    TwoInARow,
    Hacker,

    AlwaysUpNeverDown,
    LaserShot,
    GuidedMissile,
    MultiMissile,
    MasterTheBasics,
    LaserSurgery,
    TheRocketer,
    RainOfDoom,
    IHadItUnderControl,

    Cinderella,
    LightSpeed,
    Freeze,
    YouCanHide
}
