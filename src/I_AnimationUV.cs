/// <summary>
/// Called when a UV animation reaches its end.
/// </summary>
public interface I_AnimationUV
{
    void AnimationUVEnd();
}
