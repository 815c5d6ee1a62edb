/// <summary>
/// Same contract as IReceiveButtonEvent: takes the selected item's index.
/// </summary>
public interface PCReceiveButtonEvent
{
    void ItemSelected(int ind);
}
