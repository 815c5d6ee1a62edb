/// <summary>
/// Result of pressing a 2D GUI item, as returned by I_2DAction.ItemPressed.
/// </summary>
public enum Type_2DGUIItemResult
{
    none,
    highlightItem,
    lockItem
}
