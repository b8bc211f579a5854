/*
 * Supplies the default Android bridge that the channel SDK classes inherit. Game events become
 * calls by name on the current Unity Android activity, with PlayerInfo and PayParam sent as a
 * single JSON string. Channel, energy and clipboard queries call static methods on a Java Main
 * class. In the macOS and Windows editors no Java call is made, and results fall back to null or
 * the type's default.
 */
using System.Runtime.Serialization.Json;
using SimpleJson;
using UnityEngine;

public abstract class SDKSuper : MonoBehaviour
{
    public virtual void Call(string funcName,params object[] param)
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
        Application.platform != RuntimePlatform.WindowsEditor)
        {
            // The using blocks release both JNI references after each call, and the activity is
            // looked up again every time.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    LogUtils.Log("-------2---------", string.Empty);
                    jo.Call(funcName, param);
                }
            }
        }
    }

    public virtual T Call<T>(string funcName, params object[] param) where T : class
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
        Application.platform != RuntimePlatform.WindowsEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    return jo.Call<T>(funcName, param);
                }
            }
        }

        return null;
    }

    public virtual T CommonCallStatic<T>(string funcName, params object[] param)
    {
        if (Application.platform != RuntimePlatform.OSXEditor &&
        Application.platform != RuntimePlatform.WindowsEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.lantezo.common.Main"))
            {
                return jc.CallStatic<T>(funcName, param);
            }
        }

        // Editor default: null for GetChannel, 0 for GetPhoneCurrentEnergy and false for the
        // clipboard call.
        return default(T);
    }

    public virtual void Init(GameObject go)
    {
    }


    public virtual void Login()
    {
        LogUtils.Log("--------1-----------", string.Empty);
        Call("login");
    }

    public virtual void LoginOut()
    {
        LogUtils.Log("--------1-----------", string.Empty);
        Call("loginOut");
    }

    public virtual void Pay(PayParam param)
    {
        // The Java method receives the serialized JSON text, not the object.
        Call("pay", SimpleJson.SimpleJson.SerializeObject(param));
    }

    public virtual void OnEnterGame(PlayerInfo info)
    {
        Call("EnterGame", SimpleJson.SimpleJson.SerializeObject(info));
    }

    public virtual void OnCreateRole(PlayerInfo info)
    {
        Call("CreateRole", SimpleJson.SimpleJson.SerializeObject(info));
    }

    public virtual void OnLvUp(PlayerInfo info)
    {
        Call("LvUp", SimpleJson.SimpleJson.SerializeObject(info));
    }

    public virtual void OnExit()
    {
        // Quits without telling Java; OnCallExit is the variant that does.
        Exit();
    }

    public virtual void OnCallExit()
    {
        // Java receives "Exit" before Application.Quit runs.
        Call("Exit");
        Exit();
    }

    private void Exit()
    {
        Application.Quit();
    }

    // 渠道ID
    public virtual string GetChannel()
    {
        return CommonCallStatic<string>("GetChannel");
    }

    // 设备电量
    public virtual float GetPhoneCurrentEnergy()
    {
        return CommonCallStatic<float>("GetPhoneCurrentEnergy");
    }

    // 复制到粘贴板
    public virtual void CopyTextToClipboard(string str)
    {
        // The bool result is discarded.
        CommonCallStatic<bool>("copyTextToClipboard", str);
    }
}
