// Plain stand-in for the TypeSDK channel SDK: calls are recorded in SDKStandIn.Calls; it never answers, so a payment stays unpaid.
public class U3DTypeSDK
{
    public static readonly U3DTypeSDK Instance = new U3DTypeSDK();

    public void InitSDK()
    {
        SDKStandIn.Calls.Add("U3DTypeSDK.InitSDK");
    }

    public void Login()
    {
        SDKStandIn.Calls.Add("U3DTypeSDK.Login");
    }

    public void Logout()
    {
        SDKStandIn.Calls.Add("U3DTypeSDK.Logout");
    }

    public void ActionPayCurrentOrder(PayParam param)
    {
        SDKStandIn.Calls.Add("U3DTypeSDK.ActionPayCurrentOrder " + SimpleJson.SimpleJson.SerializeObject(param));
    }
}
