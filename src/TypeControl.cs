/// <summary>
/// Input source allowed: mouse, keyboard or both.
/// </summary>
public enum TypeControl
{
    both, mouse, keyboard
}
