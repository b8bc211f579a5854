/*
 * iOS variant that reports channel "102" and does nothing on login. On pay it only prints the
 * extend info and keeps SDK's current player info.
 */
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;
using LuaFramework;

public class SDKIOS : SDKSuper
{

    public static SDKIOS Instance = new SDKIOS();

    public override void Login()
    {
    }


    private PlayerInfo playerInfo = null;

    public override void Pay(PayParam param)
    {
        print("请求支付......:" + param.extendInfo);
        playerInfo = SDK.Instance.GetPlayerInfo();
    }

    public override string GetChannel()
    {
        return "102";
    }

    private string rescallback = "----------";
    

}
