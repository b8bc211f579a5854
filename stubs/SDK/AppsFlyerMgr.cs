// Plain stand-in for the AppsFlyer manager component: calls and attribution callbacks are recorded in SDKStandIn.Calls, nothing is sent.
using LuaInterface;
using UnityEngine;

public class AppsFlyerMgr : MonoBehaviour
{
    public static string dev_Key;
    public static string appId;

    public static void setCustomerUserID(string id)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.setCustomerUserID " + id);
    }

    public static void Purchase(string contentId, string currency, double revenue, double quantity)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.Purchase " + contentId + " " + currency + " " + revenue + " " + quantity);
    }

    public static void OnEvent(string eventName, LuaTable values)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.OnEvent " + eventName);
    }

    public void didReceiveConversionData(string conversionData)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.didReceiveConversionData " + conversionData);
    }

    public void didReceiveConversionDataWithError(string error)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.didReceiveConversionDataWithError " + error);
    }

    public void onAppOpenAttribution(string attributionData)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.onAppOpenAttribution " + attributionData);
    }

    public void onAppOpenAttributionFailure(string error)
    {
        SDKStandIn.Calls.Add("AppsFlyerMgr.onAppOpenAttributionFailure " + error);
    }
}
