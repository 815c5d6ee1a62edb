/// <summary>
/// Two-way result code: OK or cancel.
/// </summary>
public enum RESULTCODE
{
    OK, CANCEL
}
