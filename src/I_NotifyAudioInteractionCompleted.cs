/// <summary>
/// Called when an audio interaction has completed.
/// </summary>
public interface I_NotifyAudioInteractionCompleted
{
    void notifyAudioInteractionCompleted();
}
