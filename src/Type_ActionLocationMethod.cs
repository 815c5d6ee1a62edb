/// <summary>
/// Location source to use: any, GPS or network.
/// </summary>
public enum Type_ActionLocationMethod
{
	any,
	gps,
	network
}
