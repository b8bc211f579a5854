/*
 * Connects to a Pomelo server in two steps and relays traffic between it and Lua. InitSocket
 * connects to the gate and sends the uid to gate.gateHandler.queryEntry. The gate's answer goes to
 * response, which either reports a queue position to Lua or reconnects to the host and port it
 * returns. Each client made by CreatePC reports its state changes to Network.ConnectStateChanged.
 * The request, notify and on methods forward to the current pClient, Update polls it each frame,
 * and Disconnect drops it.
 */
using System;
using UnityEngine;
using Pomelo.DotNetClient;
using SimpleJson;
using com.engine;

namespace LuaFramework
{
    public class NetworkManager : Manager
    {
		PomeloClient pClient;
		
        public PomeloClient CreatePC()
        {
            PomeloClient client = new PomeloClient(false);
            client.NetWorkStateChangedEvent += (NetWorkState state) =>
            {
                Util.CallMethod("Network", "ConnectStateChanged", state.ToString());
            };
            return client;
        }

        /// <summary>
        /// 初始化socket
        /// </summary>
        public void InitSocket(string host = "127.0.0.1", int port = 3014, string uid = "1")
        {
            Util.CallMethod("Network", "InitConnect");

            // An earlier client is disconnected before it is replaced, so only the new client
            // stays open.
            if (pClient != null) pClient.disconnect();

            pClient = CreatePC();

            // connect is called from the initClient callback, and the gate query is sent from the
            // connect callback; the uid is captured by the lambda.
            pClient.initClient(host, port, () =>
            {   
                pClient.connect(null, (data) =>
                {
                    JsonObject msg = new JsonObject();
                    msg["uid"] = uid;
                    this.request("gate.gateHandler.queryEntry", msg, response);
                });
            });
        }

        // query gate, 获取分配的gated通知我
        private void response(JsonObject result)
        { 
            // Any code other than 200 is dropped with no call into Lua.
            if (Convert.ToInt32(result["code"]) == 200)
            {
                // A preNum above 0 means the player is queued; for example, 5 is passed to
                // LoginCtrl.QueueupHandle and no connection is made, while 0 or less goes on to
                // the assigned server.
                int preNum = Convert.ToInt32(result["preNum"]);//大于0时可用来显示排队数
                if (preNum > 0)
                {
                    Util.CallMethod("LoginCtrl", "QueueupHandle", preNum);
                }
                else
                {
                    string gated_host = (string)result["host"];
                    int gated_port = Convert.ToInt32(result["port"]);
                    this.EnterConectServer(gated_host, gated_port);
                }
            }
        }

        /// <summary>
        /// 进入连接
        /// </summary>
        public void EnterConectServer(string host, int port)
        {
            // The gate connection is closed before startConnect replaces pClient with a new
            // client.
            pClient.disconnect();

            startConnect(host, port);
        }

        // connect to gated
        private void startConnect(string host, int port)
        {
            Util.CallMethod("Network", "StartConnectServer", host, port);

            pClient = CreatePC();
            pClient.initClient(host, port, () =>
            {
                pClient.connect(null, (data) =>
                {
                    // The connect callback's data reaches LoginCtrl.OnConnectServer as a string.
                    Util.CallMethod("LoginCtrl", "OnConnectServer", data.ToString());
                });
            });
        }

        //取消查询 (测试只有queryEntry的时候才需要)
        public void CancelQueryEntry()
        { 
            JsonObject msg = new JsonObject();
            pClient.notify("gate.gateHandler.cancelQueryEntry", msg);
        }

        public void testSendMgs(string message)
        {
            JsonObject msg = new JsonObject();
            msg["content"] = message;
            msg["target"] = "*";
            
            pClient.notify("chat.chatHandler.send", msg);
        }

        public void request(string route, System.Action<JsonObject> action)
        {
            pClient.request(route, action);
        }

        public void request(string route, JsonObject msg, System.Action<JsonObject> action)
        {
            pClient.request(route, msg, action);
        }

        public void request(string route, JsonObject msg)
        {
            // null is passed as the callback, so no reply handler is given from this side.
            pClient.request(route, msg, null);
        }

        public void notify(string route, JsonObject msg)
        {
            pClient.notify(route, msg);
        }

        public void on(string eventName, System.Action<JsonObject> action)
        {
            pClient.on(eventName, action);
        }

        public void Disconnect()
        {
            // The null check lets Disconnect run again, for example from OnDestroy after an
            // earlier call.
            if (pClient != null)
            {
                pClient.disconnect();
                pClient = null;
            }
        }

        void OnDestroy()
        {
            Disconnect();
        }

		void Update()
        {
            if (pClient != null)
            {
                // Polling happens only while a client exists; after Disconnect nothing is polled.
                pClient.poll();
            }
		}

        public void SaveLoginDataToLocal(string name, string psw)
        {
            // Both values are saved through LocalVarManager under the keys LoginName and LoginPsw.
            LocalVarManager.SetString("LoginName", name);
            LocalVarManager.SetString("LoginPsw", psw);
        }
    }
}
