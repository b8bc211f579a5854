/*
 * Overrides login, pay, the role events and exit with empty bodies and reports channel "101".
 * LoginOut, OnCallExit and the clipboard and energy calls still use SDKSuper.
 */
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;

public class SDKPC : SDKSuper
{
    public static SDKPC Instance = new SDKPC();

    public override void Login()
    {
    }

    public override void Pay(PayParam param)
    {
    }

    public override void OnCreateRole(PlayerInfo info)
    {
    }

    public override void OnEnterGame(PlayerInfo info)
    {
    }

    public override void OnExit()
    {
    }

    public override void OnLvUp(PlayerInfo info)
    {
    }

    public override string GetChannel()
    {
        return "101";
    }
}
