/// <summary>
/// Receives the index of the item selected with a button.
/// </summary>
public interface IReceiveButtonEvent
{
    void ItemSelected(int ind);
}
