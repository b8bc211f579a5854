// Plain stand-in for the channel SDK of namespace game that GameSdkController drives; calls are recorded in SDKStandIn.Calls.
// Answers reach the listener given to setListener as SendMessage(method, text), the text being JSON {"code":"<n>","msg":"..."}
// as GameUtil.stringToDictionary reads it:
// - login() only records the call; the host or a test answers it: GameUser.getInstance().SimulateLogin(uid) sets the user id
//   and answers code 2 (login success); Answer(code, msg) sends any other code (1 init failure, 3 login failure, 12 exit done...).
// - every function is supported unless the host lists it in GameUser.Unsupported; callFuncWithParam only records.
// - billing answers unpaid: payForProduct answers the IAP listener with GameIAP.PayResult, 1 (failed) unless a test sets it.
// - getChannelId() returns Game.ChannelId, which the host sets ("999999" unless set).
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

namespace game
{
    public enum ToolBarPlace
    {
        kToolBarTopLeft = 1
    }

    public class GameParam
    {
        readonly object value;

        public GameParam(int value)
        {
            this.value = value;
        }

        public GameParam(Dictionary<string, string> value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return SimpleJson.SimpleJson.SerializeObject(value);
        }
    }

    public static class GameUtil
    {
        public static Dictionary<string, string> stringToDictionary(string text)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> kv in (JsonObject)SimpleJson.SimpleJson.DeserializeObject(text))
                result[kv.Key] = kv.Value == null ? null : kv.Value.ToString();
            return result;
        }

        internal static void Answer(MonoBehaviour listener, string method, int code, string msg)
        {
            Dictionary<string, string> text = new Dictionary<string, string>();
            text["code"] = code.ToString();
            text["msg"] = msg;
            listener.SendMessage(method, SimpleJson.SimpleJson.SerializeObject(text));
        }
    }

    public class Game
    {
        public static string ChannelId = "999999";
        static readonly Game instance = new Game();

        public static Game getInstance()
        {
            return instance;
        }

        public void init(string appKey, string appSecret, string privateKey, string oauthLoginServer)
        {
            SDKStandIn.Calls.Add("Game.init " + appKey + " " + oauthLoginServer);
        }

        public string getChannelId()
        {
            return ChannelId;
        }

        public void release()
        {
            SDKStandIn.Calls.Add("Game.release");
        }
    }

    public class GameUser
    {
        public static readonly HashSet<string> Unsupported = new HashSet<string>();
        static readonly GameUser instance = new GameUser();
        MonoBehaviour listener;
        string method;
        string userId = string.Empty;

        public static GameUser getInstance()
        {
            return instance;
        }

        public void setListener(MonoBehaviour listener, string method)
        {
            this.listener = listener;
            this.method = method;
        }

        public void login()
        {
            SDKStandIn.Calls.Add("GameUser.login");
        }

        public string getUserID()
        {
            return userId;
        }

        public bool isFunctionSupported(string functionName)
        {
            return !Unsupported.Contains(functionName);
        }

        public void callFuncWithParam(string functionName, params GameParam[] param)
        {
            SDKStandIn.Calls.Add(("GameUser." + functionName + " " + string.Join<GameParam>(" ", param)).TrimEnd());
        }

        // Host or test: the user logged in as uid.
        public void SimulateLogin(string uid)
        {
            userId = uid;
            Answer(2, "login success");
        }

        // Host or test: any other answer of the user side.
        public void Answer(int code, string msg)
        {
            GameUtil.Answer(listener, method, code, msg);
        }
    }

    public class GameIAP
    {
        // Test switch: the code every payment answers (0 success, 1 failed, 2 cancelled).
        public static int PayResult = 1;
        static readonly GameIAP instance = new GameIAP();
        MonoBehaviour listener;
        string method;
        string orderId = string.Empty;
        int orders;

        public static GameIAP getInstance()
        {
            return instance;
        }

        public void setListener(MonoBehaviour listener, string method)
        {
            this.listener = listener;
            this.method = method;
        }

        public void payForProduct(Dictionary<string, string> info)
        {
            orderId = "order" + (++orders);
            SDKStandIn.Calls.Add("GameIAP.payForProduct " + SimpleJson.SimpleJson.SerializeObject(info));
            GameUtil.Answer(listener, method, PayResult, PayResult == 0 ? "paid" : "unpaid");
        }

        public List<string> getPluginId()
        {
            return new List<string> { "standin" };
        }

        // The order of the last payment.
        public string getOrderId(string pluginId)
        {
            return orderId;
        }
    }
}
