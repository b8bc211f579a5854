/*
 * Forwards SDK requests from Unity to the current Android activity by invoking Java methods named
 * after each action, such as CallLogin or CallPayItem. In the macOS and Windows editors Call does
 * nothing, so only the console line is written.
 */
using UnityEngine;
using System;

public class TypeSDKTest : MonoBehaviour
{

    /// <summary>
    /// Set in Awake; getInstance returns null before then, and the last instance to wake replaces
    /// earlier ones.
    /// </summary>
    private static TypeSDKTest _instance;

    private void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// The Java class and activity references are fetched on every call and disposed by using. The
    /// activity must expose a method with this name whose parameters match the passed arguments.
    /// </summary>
    public virtual void Call(String funcName, params System.Object[] param)
    {
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
        {
            using (var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(funcName, param);
                }
            }
        }
    }

    public static TypeSDKTest getInstance()
    {
        return _instance;
    }

    // 登陆
    public void ShowLogin()
    {
        Console.WriteLine("CallLogin");        
        // Passes an empty string, so it reaches the same one-argument Java CallLogin as the
        // loginType overload.
        Call("CallLogin", "");
    }

    // 登陆
    public void ShowLogin(string loginType)
    {
        Console.WriteLine("CallYSDKLogin");
        Call("CallLogin", loginType);
    }

    // 登出
    public void ShowLogout()
    {
        Console.WriteLine("CallLogout");
        // No arguments are passed, so the Java CallLogout must take none.
        Call("CallLogout");
    }

    // 个人中心
    public void ShowPersonCenter()
    {
        Console.WriteLine("CallPersonCenter");
        Call("CallPersonCenter");
    }

    // 隐藏个人中心
    public void HidePersonCenter()
    {
        Console.WriteLine("CallHidePersonCenter");
        Call("CallHidePersonCenter");
    }

    // 显示悬浮窗
    public void ShowToolBar()
    {
        Console.WriteLine("CallToolBar");
        Call("CallToolBar");
    }

    // 隐藏悬浮窗
    public void HideToolBar()
    {
        Console.WriteLine("CallHideToolBar");
        Call("CallHideToolBar");
    }

    public void PayItem(string _in_pay)
    {
        Console.WriteLine("CallPayItemdata: " + _in_pay);
        // The payment data goes to the activity as a single string argument.
        Call("CallPayItem", _in_pay);
    }
}
