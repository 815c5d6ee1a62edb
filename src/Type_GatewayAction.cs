/// <summary>
/// What a gateway does: change room, change room and screen, or quit.
/// </summary>
public enum Type_GatewayAction
{
	changeRoom,
	changeRoomAndScreen,
	applicationQuit
}
