/// <summary>
/// Extra data of a payment that Lua fills (its wrap binds orderId).
/// </summary>
public class ExtendInfo
{
    public string orderId;
}
