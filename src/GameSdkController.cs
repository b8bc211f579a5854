/*
 * Bridges the game to a native channel SDK reached through the Game, GameUser and GameIAP
 * singletons. Start calls Init, which initialises Game with the configured keys and login server.
 * Init then registers UserExternalCall and IAPExternalCall, by method name, as the listeners for
 * user and payment results. Each callback message is parsed into a dictionary and dispatched on
 * its numeric code. A successful login sends a channel-prefixed account as JSON to SDKCallback,
 * and a failed login shows a Lua panel tip and retries. Optional SDK functions run only when
 * GameUser reports them supported, and Exit falls back to releasing the SDK and quitting.
 */
using System;
using System.Collections.Generic;
using game;
using SimpleJson;
using LuaFramework;
using UnityEngine;

public class GameSdkController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so getInstance returns null until some instance has woken, and the most
    /// recently woken instance wins.
    /// </summary>
    private static GameSdkController _instance;
    private readonly string appKey = "YOUR_APP_KEY";
    private readonly string appSecret = "YOUR_APP_SECRET";
    private readonly string privateKey = "YOUR_PRIVATE_KEY";
    private readonly string oauthLoginServer = "http://callback.example/anySdkToken";    
    /// <summary>
    /// Null until Init runs from Start, so calling the public SDK methods any earlier would
    /// dereference null.
    /// </summary>
    private GameUser mGameUser;
    private GameIAP mGameIPA;

    /// <summary>
    /// Numbering starts at 1, so ENTERGAME=1, CREATEROLE=2, LVUP=3 and EXIT=4, and
    /// submitLoginGameRole sends these integers as dataType.
    /// </summary>
    public enum PLAYEROPERATION
    {
        ENTERGAME = 1,
        CREATEROLE,
        LVUP,
        EXIT,
    }

    private void Awake()
    {
        _instance = this;
    }

    private void Start()
    {
        Init();
    }

    public static GameSdkController getInstance()
    {
        return _instance;
    }


    public void Init()
    {
        Game.getInstance().init(appKey, appSecret, privateKey, oauthLoginServer);
        mGameUser = GameUser.getInstance();
        // The listener is given as a method name, so UserExternalCall (and IAPExternalCall below)
        // must keep these exact names to receive results.
        mGameUser.setListener(this, "UserExternalCall");
        mGameIPA = GameIAP.getInstance();
        mGameIPA.setListener(this, "IAPExternalCall");
    }

    public string GetGameSdkChannel()
    {
        return Game.getInstance().getChannelId();
    }

    public void OnExit()
    {
        Exit();
    }

    /// <summary>
    /// Requires both "code" and "msg" keys: a missing key throws KeyNotFoundException, and a
    /// non-numeric code makes Convert.ToInt32 throw FormatException.
    /// </summary>
    private void UserExternalCall(string msg)
    {
        Debug.Log("UserExternalCall("+ msg + ")");
        Dictionary<string, string> msgData = GameUtil.stringToDictionary(msg);

        int code = Convert.ToInt32(msgData["code"]);
        string text = msgData["msg"];
        switch (code)
        {
            case 0://初始化成功
                break;            
            // Code 1 reports an SDK initialisation failure to the player through the Lua
            // FloatTipsPanel.
            case 1:
                Util.CallMethod("FloatTipsPanel", "SDKInitError");
                break;
            case 2:
                /*
                 * 登陆成功回调
                 */
                string channelId = Game.getInstance().getChannelId();
                string uid = mGameUser.getUserID();
                // Prefixing with the channel keeps accounts from different channels distinct, e.g.
                // channel "12" and uid "345" give "12_345".
                string unionid = channelId + "_" + uid;

                LoginData logInfo = new LoginData();
                logInfo.account = unionid;
                // Only the account is filled; token and extra go to SDKCallback as empty strings.
                logInfo.token = string.Empty;
                logInfo.extra = string.Empty;

                SDKCallback.getInstance().LoginCallback(SimpleJson.SimpleJson.SerializeObject(logInfo));

                //登录成功后可以显示悬浮窗
                showToolBar(ToolBarPlace.kToolBarTopLeft);

                //防沉迷查询接口，只有业务需要时调用
                antiAddictionQuery();
                break;            
            // Codes 3 and 5 share one handling: show a login error tip, then start a new login
            // through SDK.Instance.
            case 3://登录失败
            case 5:
                Util.CallMethod("FloatTipsPanel", "SDKLoginError");
                SDK.Instance.Login();
                break;            
            case 6:
                //登录界面关闭
                break;            
            case 7:
                //注销成功
                break;            
            case 8:
                //注销失败
                break;            
            case 9:
                //暂停界面操作
                break;            
            case 10:
                //继续游戏
                break;            
            case 11://退出成功
                break;
            // Code 12 tears down the SDK and quits, the same path Exit takes when the SDK offers
            // no exit function.
            case 12:
                Release();
                break;
            case 13:
                //支付由SDk提供界面后关闭界面
                break;
            case 14:
                //执行完毕
                break;
            case 15:
                //支付成功
                break;
            case 16:
                //支付取消
                break;
            case 17:
                //支付失败
                break;
            default:
                break;
        }
    }

    public void login()
    {
        mGameUser.login();
    }

    /// <summary>
    /// Logout this instance
    /// </summary>
    public void logout()
    {
        // Same guard as the other optional functions: when the channel lacks the function, the
        // call silently does nothing.
        if (mGameUser.isFunctionSupported("logout"))
        {
            mGameUser.callFuncWithParam("logout");
        }
    }


    /// <summary>
    /// Exit this instance
    /// </summary>
    public void Exit()
    {
        // When the SDK provides its own exit flow, its outcome arrives later through
        // UserExternalCall; otherwise the app is released and quit at once.
        if (mGameUser.isFunctionSupported("exit"))
        {
            mGameUser.callFuncWithParam("exit");
        }
        else
        {
            Release();
        }
    }

    private void Release()
    {
        // The SDK is released before Application.Quit so its native side is shut down while the
        // app is still running.
        Game.getInstance().release();
        Application.Quit();
    }

    /// <summary>
    /// Enters the platform.
    /// </summary>
    public void enterPlatform()
    {
        if (mGameUser.isFunctionSupported("enterPlatform"))
        {
            mGameUser.callFuncWithParam("enterPlatform");
        }
    }

    /// <summary>
    /// Shows the tool bar.
    /// </summary>
    /// <param name="align">Align.</param>
    public void showToolBar(ToolBarPlace align)
    {
        if (mGameUser.isFunctionSupported("showToolBar"))
        {
            // The enum is passed as its integer value.
            GameParam param = new GameParam((int)align);
            mGameUser.callFuncWithParam("showToolBar", param);
        }
    }

    /// <summary>
    /// Hides the tool bar.
    /// </summary>
    public void hideToolBar()
    {
        if (mGameUser.isFunctionSupported("hideToolBar"))
        {
            mGameUser.callFuncWithParam("hideToolBar");
        }
    }

    /// <summary>
    /// Accounts the switch.
    /// </summary>
    public void accountSwitch()
    {
        if (mGameUser.isFunctionSupported("accountSwitch"))
        {
            mGameUser.callFuncWithParam("accountSwitch");
        }
    }

    /// <summary>
    /// Antis the addiction query.
    /// </summary>
    public void antiAddictionQuery()
    {
        if (mGameUser.isFunctionSupported("antiAddictionQuery"))
        {
            mGameUser.callFuncWithParam("antiAddictionQuery");
        }
    }

    public void realNameRegister()
    {
        if (mGameUser.isFunctionSupported("realNameRegister"))
        {
            mGameUser.callFuncWithParam("realNameRegister");
        }
    }


    public void submitLoginGameRole(PlayerInfo info, PLAYEROPERATION type)
    {
        if (mGameUser.isFunctionSupported("submitLoginGameRole"))
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            // The operation type is sent as its integer, e.g. LVUP becomes "3".
            param["dataType"] = ((int)type).ToString();
            param["roleId"] = info.roleId;
            param["roleName"] = info.roleName;
            param["roleLevel"] = info.roleLevel.ToString();
            param["zoneId"] = info.zoneId;
            param["zoneName"] = info.zoneName;
            param["balance"] = info.balance.ToString();
            param["partyName"] = info.partyName;
            param["vipLevel"] = info.viplevel.ToString();
            param["roleCTime"] = info.rolecreteTime;
            // The level-change time is always sent as the fixed string "-1".
            param["roleLevelMTime"] = "-1";
            GameParam gparam = new GameParam(param);
            mGameUser.callFuncWithParam("submitLoginGameRole", gparam);
        }
    }

    //支付回调

    public void IAPExternalCall(string msg)
    {
        Debug.Log("IAPExternalCall(" + msg + ")");
        Dictionary<string, string> msgData = GameUtil.stringToDictionary(msg);

        // Same parsing contract as UserExternalCall: both "code" and "msg" must be present and
        // code must be numeric.
        int code = Convert.ToInt32(msgData["code"]);
        string text = msgData["msg"];
        switch (code)
        {
            case 0:
                // Codes 0 and 1 log the order id for the first plugin id, so getPluginId must
                // return at least one entry here.
                Debug.LogError("IAPExternalCall(" + mGameIPA.getOrderId(mGameIPA.getPluginId()[0]) + ")");
                break;
            case 1:
                Debug.LogError("IAPExternalCall(" + mGameIPA.getOrderId(mGameIPA.getPluginId()[0]) + ")");
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 7:
                break;
            default:
                break;
        }
    }

    // 获得订单信息
    public void getOrderId()
    {
        string orderId = mGameIPA.getOrderId(string.Empty);
    }

    /// <summary>
    /// Combines the product fields from payinfo with the current role from SDK.Instance; numeric
    /// fields are converted to strings because the SDK takes a string dictionary.
    /// </summary>
    public void Pay(PayParam payinfo)
    {
        PlayerInfo info = SDK.Instance.GetPlayerInfo();

        Dictionary<string, string> payment = new Dictionary<string, string>();
        payment["Product_Id"] = payinfo.id.ToString();
        payment["Product_Name"] = payinfo.name;
        payment["Product_Price"] = payinfo.price; //单价
        payment["Product_Count"] = payinfo.num.ToString();
        payment["Product_Desc"] = payinfo.desc;
        payment["Coin_Name"] = payinfo.coinName;//代币名称
        payment["Coin_Rate"] = payinfo.coinrate.ToString();
        payment["Role_Id"] = info.roleId;
        payment["Role_Name"] = info.roleName;
        payment["Role_Grade"] = info.roleLevel.ToString(); //角色等级
        payment["Role_Balance"] = info.balance.ToString(); //当前角色货币数量
        payment["Vip_Level"] = info.viplevel.ToString();
        payment["Party_Name"] = info.partyName; //派系/帮派名称
        payment["Server_Id"] = info.zoneId; //区/服ID
        payment["Server_Name"] = info.zoneName; //区/服名称

        // The caller's extendInfo travels unchanged in EXT.
        payment["EXT"] = payinfo.extendInfo; //orderInfo

        mGameIPA.payForProduct(payment);
    }


}
