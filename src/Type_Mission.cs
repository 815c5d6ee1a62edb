/// <summary>
/// Mission kinds, set for each stage in BasicTrainingStageInfo.mission.
/// </summary>
public enum Type_Mission
{
    destroyAll,
    timeAttack,
    targetsRestriction,
    multiHitChallenge
}
