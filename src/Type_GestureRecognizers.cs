/// <summary>
/// Gesture recognizer modes, from object selection and idle through moving, rotating and scaling.
/// </summary>
public enum Type_GestureRecognizers
{
	select_GO, idle, move2D, moveXZ, moveXY, moveY, rotation, scale
}
