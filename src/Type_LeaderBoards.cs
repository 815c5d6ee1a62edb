/// <summary>
/// Leaderboards for stages one to seven, each with a B variant.
/// </summary>
public enum Type_LeaderBoards
{
    Stage1,
    Stage1B,
    Stage2,
    Stage2B,
    Stage3,
    Stage3B,
    Stage4,
    Stage4B,
    Stage5,
    Stage5B,
    Stage6,
    Stage6B,
    Stage7,
    Stage7B
}
