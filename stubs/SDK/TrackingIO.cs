// Plain stand-in for the TrackingIO analytics SDK: calls are recorded in SDKStandIn.Calls, nothing is sent.
public class TrackingIO
{
    public static readonly TrackingIO Instance = new TrackingIO();

    public void Go()
    {
        SDKStandIn.Calls.Add("TrackingIO.Go");
    }
}
