// Plain stand-in for the TalkingData analytics manager component: events are recorded in SDKStandIn.Calls, nothing is sent.
using UnityEngine;

public class TalkingDataMgr : MonoBehaviour
{
    public static void OnEvent(string eventId)
    {
        SDKStandIn.Calls.Add("TalkingDataMgr.OnEvent " + eventId);
    }
}
