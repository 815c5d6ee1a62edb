/// <summary>
/// Directions for GUI hit effects: up, down, right or left.
/// </summary>
public enum Type_GUI_hit_effects
{
    up, down, right, left
}
