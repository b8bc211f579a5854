/*
 * Picks a channel-specific SDK for each call on Android by switching on the channel string read
 * from the Java side. Channel "103" goes to GameSdkController, and "105" goes to U3DTypeSDK for
 * init, login, logout and pay. Channel "101" does nothing. Any other value falls through to
 * SDKSuper, which calls same-named methods on the current Android activity. Channel 103 attaches
 * GameSdkController to the given GameObject in Init, and its other branches reach it through
 * getInstance.
 */
using System;
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;


public class SDKAndroid : SDKSuper
{


    /// <summary>
    /// This is the instance SDK uses. Every method reads the channel through Instance.GetChannel,
    /// so the channel is fetched from Java on each call instead of being stored.
    /// </summary>
    public static SDKAndroid Instance = new SDKAndroid();

    public override void Init(GameObject go)
    {
        // GetChannel is not overridden here, so this is SDKSuper's static Java call. In the editor
        // it yields null, which matches no case and takes the default branch.
        switch (Instance.GetChannel())
        {
            case "103":
                go.AddComponent<GameSdkController>();
                break;
            case "101":
                break;
            case "105":
                U3DTypeSDK.Instance.InitSDK();
                break;
            default:
                // The base Init is empty, so unknown channels get no setup.
                base.Init(go);
                break;
        }
    }

    public override void Login()
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().login();
                break;
            case "101":
                break;
            case "105":
                Debug.LogError("type sdk login called");
                U3DTypeSDK.Instance.Login();
                break;
            default:
                base.Login();
                break;
        }
    }

    public override void LoginOut()
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().logout();
                break;
            case "101":
                break;
            case "105":
                U3DTypeSDK.Instance.Logout();
                break;
            default:
                base.LoginOut();
                break;
        }
    }

    public override void Pay(PayParam param)
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().Pay(param);
                break;
            case "101":
                break;
            case "105":
                // Logs the product id, price and order id at error level before the order is
                // passed to U3DTypeSDK.
                Debug.LogError("Type SDK pay: " + param.id + " price " + param.price + " param.oderId:" + param.oderId);
                U3DTypeSDK.Instance.ActionPayCurrentOrder(param);
                break;
            default:
                base.Pay(param);
                break;
        }
    }


    public override void OnEnterGame(PlayerInfo info)
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().submitLoginGameRole(info, GameSdkController.PLAYEROPERATION.ENTERGAME);
                break;
            case "101":
                break;
            // Channel 105 has no case in the role event methods, so its role events go to the base
            // Java calls.
            default:
                base.OnEnterGame(info);
                break;
        }
    }

    public override void OnCreateRole(PlayerInfo info)
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().submitLoginGameRole(info, GameSdkController.PLAYEROPERATION.CREATEROLE);
                break;
            case "101":
                break;
            default:
                base.OnCreateRole(info);
                break;
        }
    }

    public override void OnLvUp(PlayerInfo info)
    {
        switch (Instance.GetChannel())
        {
            case "103":
                GameSdkController.getInstance().submitLoginGameRole(info, GameSdkController.PLAYEROPERATION.LVUP);
                break;
            case "101":
                break;
            default:
                base.OnLvUp(info);
                break;
        }
    }

    
    public override void OnExit()
    {
        switch (Instance.GetChannel())
        {
            case "103":
                // Reports the exit as a role event using the player info cached by SDK, then lets
                // GameSdkController handle the exit itself.
                GameSdkController.getInstance().submitLoginGameRole(SDK.Instance.GetPlayerInfo(), GameSdkController.PLAYEROPERATION.EXIT);
                GameSdkController.getInstance().OnExit();
                break;
            case "105":
                base.OnExit();
                break;
            // Channels 101, 10101 and 105 quit through base.OnExit without telling Java.
            case "101":
            case "10101":
                base.OnExit();
                break;
            default:
                // Any other channel sends "Exit" to the Java activity before quitting.
                base.OnCallExit();
                break;
        }
    }
}
