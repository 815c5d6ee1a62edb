/// <summary>
/// Handles a press on the indexed 2D item and returns the item's result.
/// </summary>
public interface I_2DAction
{
    Type_2DGUIItemResult ItemPressed(int index);
}
