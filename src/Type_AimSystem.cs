/// <summary>
/// Aiming modes: manual, zoom, single lock-on or multiple lock-on.
/// </summary>
public enum Type_AimSystem
{
    manual, zoom, singlelockOn, multiLockOn
}
