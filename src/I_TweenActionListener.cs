/// <summary>
/// Called when a tween ends, with the time by which it overran.
/// </summary>
public interface I_TweenActionListener
{
    void TweenActionEnd(float exceedTime);
}
