/*
 * Routes the game's platform SDK calls through one static instance. Outside the macOS and Windows
 * editors, login, logout, payment, role events, exit and channel lookups go to
 * SDKAndroid.Instance; inside the editors they are skipped or answered with fixed values. The role
 * event methods cache the PlayerInfo they receive before forwarding, and GetPlayerInfo returns
 * that cache, including to SDKAndroid when it reports an exit. On a device, GetLoginData needs an
 * SDKCallback component that has already run Awake.
 */
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;
using LuaFramework;


public class SDK
{
    public SDK()
    {
       
    }


    /// <summary>
    /// Created along with the class, so SDK.Instance is never null. The public constructor still
    /// allows other instances, each with its own player cache.
    /// </summary>
    public static SDK Instance = new SDK();

    private GameObject mgo;
    public void Init(GameObject go)
    {
        mgo = go;
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.Init(go);
        }
    }

    public void Login()
    {
        // TrackingIO.Instance.Go runs before the platform check, so it also runs in the editor.
        TrackingIO.Instance.Go();

        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            LogUtils.Log("UNITY_ANDROID Login", string.Empty);
            SDKAndroid.Instance.Login();
        }

        // This line is not in an else branch, so on a device it logs after the Android call as
        // well.
        LogUtils.Log("none Login", string.Empty);
    }

    public void LoginOut()
    {
        TrackingIO.Instance.Go();
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            LogUtils.Log("UNITY_ANDROID LoginOut", string.Empty);
            SDKAndroid.Instance.LoginOut();
        }

        LogUtils.Log("none LoginOut", string.Empty);
    }

    public void Pay(PayParam param)
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.Pay(param);
        }

    }

    /// <summary>
    /// Starts as an empty PlayerInfo, so GetPlayerInfo returns an object even before any role event
    /// has stored one.
    /// </summary>
    private PlayerInfo mplayerifon = new PlayerInfo();

    public PlayerInfo GetPlayerInfo()
    {
        return mplayerifon;
    }

    public bool GetIsIOS()
    {
        return false;
    }

    public void OnEnterGame(PlayerInfo info)
    {
        mplayerifon = info;

        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.OnEnterGame(info);
        }
    }

    public void OnCreateRole(PlayerInfo info)
    {
        mplayerifon = info;

        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.OnCreateRole(info);
        }
    }

    public void OnLvUp(PlayerInfo info)
    {
        mplayerifon = info;

        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.OnLvUp(info);
        }
    }

    // 退出游戏
    public void OnExit()
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            SDKAndroid.Instance.OnExit();
        }
    }

    // 渠道ID
    public string GetChannel()
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            return SDKAndroid.Instance.GetChannel();
        }
        // Editor default, which matches the no-op "101" branches in SDKAndroid.
        return "101";
    }

    public LoginData GetLoginData()
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor)
        {
            // Reads SDKCallback's static instance, which stays null until an SDKCallback has run
            // Awake.
            return SDKCallback.getInstance().LoginData();
        }
        return null;
    }

    public float GetPhoneCurrentEnergy()
    {
        // There is no platform check here; in the editor SDKSuper.CommonCallStatic makes no Java
        // call and returns 0.
        return SDKAndroid.Instance.GetPhoneCurrentEnergy();
    }


    public void CopyTextToClipboard(string str)
    {
        SDKAndroid.Instance.CopyTextToClipboard(str);
    }
}
