// Pomelo client replacement: a TCP client with a framing of its own (each message is a 4-byte big-endian length and UTF-8 JSON
// {"type":"handshake|request|notify|response|push","id":n,"route":"...","body":{...}}); answers, pushes and state changes
// found by the reading thread wait in a queue that poll() runs on the caller's thread.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public enum NetWorkState
    {
        CLOSED,
        CONNECTING,
        CONNECTED,
        DISCONNECTED,
        /// <summary>
        /// This stub never reports TIMEOUT, because it has no connect timeout or heartbeat; the
        /// Pomelo client reports TIMEOUT when connecting takes too long.
        /// </summary>
        TIMEOUT,
        ERROR
    }

    public class PomeloClient
    {
        public event Action<NetWorkState> NetWorkStateChangedEvent;

        TcpClient tcp;
        NetworkStream stream;
        bool closed;
        int lastId;
        Action<JsonObject> handshakeCallback;
        readonly Queue<Action> pending = new Queue<Action>();
        readonly Dictionary<int, Action<JsonObject>> callbacks = new Dictionary<int, Action<JsonObject>>();
        readonly Dictionary<string, List<Action<JsonObject>>> handlers = new Dictionary<string, List<Action<JsonObject>>>();

        // The original's flag has nothing to choose here.
        public PomeloClient(bool flag) { }

        // Connects in the background; callback runs in poll() once connected (after the CONNECTED state), ERROR is reported if it fails.
        public void initClient(string host, int port, Action callback)
        {
            Changed(NetWorkState.CONNECTING);
            tcp = new TcpClient();
            tcp.ConnectAsync(host, port).ContinueWith(t =>
            {
                if (t.IsFaulted || closed)
                {
                    Enqueue(() => Changed(NetWorkState.ERROR));
                    return;
                }
                stream = tcp.GetStream();
                new Thread(Read) { IsBackground = true }.Start();
                Enqueue(() =>
                {
                    Changed(NetWorkState.CONNECTED);
                    if (callback != null) callback();
                });
            });
        }

        // Sends the handshake; the server's handshake answer goes to handshakeCallback.
        public void connect(JsonObject user, Action<JsonObject> handshakeCallback)
        {
            this.handshakeCallback = handshakeCallback;
            JsonObject body = new JsonObject();
            body["user"] = user ?? new JsonObject();
            Send("handshake", 0, null, body);
        }

        public void request(string route, Action<JsonObject> action)
        {
            request(route, new JsonObject(), action);
        }

        public void request(string route, JsonObject msg, Action<JsonObject> action)
        {
            int id = Interlocked.Increment(ref lastId);
            if (action != null)
            {
                lock (callbacks) callbacks[id] = action;
            }
            Send("request", id, route, msg);
        }

        public void notify(string route, JsonObject msg)
        {
            Send("notify", 0, route, msg);
        }

        public void on(string eventName, Action<JsonObject> action)
        {
            List<Action<JsonObject>> list;
            if (!handlers.TryGetValue(eventName, out list)) handlers[eventName] = list = new List<Action<JsonObject>>();
            list.Add(action);
        }

        // Runs what arrived since the last poll, in order.
        public void poll()
        {
            while (true)
            {
                Action a;
                lock (pending)
                {
                    if (pending.Count == 0) return;
                    a = pending.Dequeue();
                }
                a();
            }
        }

        // Closes the connection and reports DISCONNECTED at once.
        public void disconnect()
        {
            if (closed) return;
            closed = true;
            if (tcp != null) tcp.Close();
            Changed(NetWorkState.DISCONNECTED);
        }

        void Changed(NetWorkState state)
        {
            if (NetWorkStateChangedEvent != null) NetWorkStateChangedEvent(state);
        }

        void Enqueue(Action a)
        {
            lock (pending) pending.Enqueue(a);
        }

        void Lost()
        {
            if (closed) return;
            closed = true;
            tcp.Close();
            Enqueue(() => Changed(NetWorkState.DISCONNECTED));
        }

        void Send(string type, int id, string route, JsonObject body)
        {
            JsonObject frame = new JsonObject();
            frame["type"] = type;
            if (id > 0) frame["id"] = id;
            if (route != null) frame["route"] = route;
            frame["body"] = body ?? new JsonObject();
            byte[] data = Encoding.UTF8.GetBytes(frame.ToString());
            byte[] head = { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length };
            try
            {
                lock (tcp)
                {
                    stream.Write(head, 0, 4);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                Lost();
            }
        }

        void Read()
        {
            try
            {
                byte[] head = new byte[4];
                while (true)
                {
                    stream.ReadExactly(head, 0, 4);
                    byte[] data = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
                    stream.ReadExactly(data, 0, data.Length);
                    JsonObject frame = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(Encoding.UTF8.GetString(data));
                    JsonObject body = frame["body"] as JsonObject;
                    string type = (string)frame["type"];
                    if (type == "handshake")
                    {
                        // The handshake answer only reaches handshakeCallback: no acknowledgement
                        // goes back and no heartbeat starts. The Pomelo client does both after a
                        // handshake.
                        Enqueue(() => { if (handshakeCallback != null) handshakeCallback(body); });
                    }
                    else if (type == "response")
                    {
                        int id = Convert.ToInt32(frame["id"]);
                        Action<JsonObject> cb;
                        lock (callbacks)
                        {
                            if (callbacks.TryGetValue(id, out cb)) callbacks.Remove(id);
                        }
                        if (cb != null) Enqueue(() => cb(body));
                    }
                    else if (type == "push")
                    {
                        string route = (string)frame["route"];
                        Enqueue(() =>
                        {
                            List<Action<JsonObject>> list;
                            if (handlers.TryGetValue(route, out list))
                                foreach (Action<JsonObject> h in list.ToArray()) h(body);
                        });
                    }
                }
            }
            catch (Exception)
            {
                Lost();
            }
        }
    }
}
