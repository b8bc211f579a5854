/*
 * Receives SDK results as a MonoBehaviour singleton registered in Awake. A login result arrives as
 * a JSON string; it is cached as LoginData for SDK.GetLoginData and passed to the Lua LoginCtrl
 * for verification. A return-to-login notice is forwarded to Lua.
 */
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;
using LuaFramework;
using System.Security.Cryptography;


public class SDKCallback : MonoBehaviour
{
    private static SDKCallback mSDKCallback;
    private LoginData mlogindata;

    void Awake()
    {
        mSDKCallback = this;
    }

    public static SDKCallback getInstance()
    {
        return mSDKCallback;
    }

    // SDK登录回调
    public void LoginCallback(string param)
    {
        LogUtils.Log("登录返回:" + param, string.Empty);

        LoginData logindata = new LoginData();
           
        // If the JSON yields null, the cache becomes null and the Lua call line throws.
        logindata = SimpleJson.SimpleJson.DeserializeObject<LoginData>(param);
        mlogindata = logindata;

        Util.CallMethod("LoginCtrl", "ReqVerify", logindata.account, logindata.token, logindata.extra);
    }

    // 退出登录回调
    public void ReturnLoginCallback()
    {
        Util.CallMethod("LoginCtrl", "OnReturnLogin");
    }

    public LoginData LoginData()
    {
        return mlogindata;
    }
}
