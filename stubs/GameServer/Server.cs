// Plain stand-in game server (Pomelo gate and connector) for the client of stubs/Pomelo, on 127.0.0.1 only, in that client's framing:
// each message is a 4-byte big-endian length and UTF-8 JSON {"type":"handshake|request|notify|response|push","id":n,"route":"...","body":{...}}.
// - handshake: answered {"type":"handshake","body":{"code":200}}.
// - request gate.gateHandler.queryEntry: {"code":200,"host":"127.0.0.1","port":<connector port>,"preNum":0};
//   started with a queue K > 0 it answers {"code":200,"preNum":K} instead (NetworkManager reads code, preNum, host, port).
// - any other request: echoed as {"code":200,"route":<route>,"body":<msg>}.
// - each request and notify is written as one line "request|notify <route> <json>" to the output and kept in Received;
//   after chat.chatHandler.send the same body is pushed with route "onChat" to every open connection.
// Gate and connector ports behave alike; the gate is the one the client asks first. Ports 0 pick free ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace GameServer
{
    public class Server : IDisposable
    {
        public int GatePort, ConnectorPort;
        // The request and notification lines, in arrival order (lock the list to read it).
        public readonly List<string> Received = new List<string>();

        static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        readonly int queue;
        readonly TextWriter output;
        readonly List<NetworkStream> open = new List<NetworkStream>();
        TcpListener gate, connector;

        public Server(int queue = 0, TextWriter output = null)
        {
            this.queue = queue;
            this.output = output;
        }

        public void Start(int gatePort = 0, int connectorPort = 0)
        {
            gate = Listen(gatePort, out GatePort);
            connector = Listen(connectorPort, out ConnectorPort);
        }

        public void Dispose()
        {
            gate.Stop();
            connector.Stop();
            lock (open)
            {
                foreach (NetworkStream s in open) s.Close();
            }
        }

        TcpListener Listen(int port, out int chosen)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            chosen = ((IPEndPoint)l.LocalEndpoint).Port;
            Task.Run(async () =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = await l.AcceptTcpClientAsync();
                        _ = Task.Run(() => Serve(c));
                    }
                }
                catch (Exception) { }
            });
            return l;
        }

        void Serve(TcpClient client)
        {
            NetworkStream s = client.GetStream();
            lock (open) open.Add(s);
            try
            {
                byte[] head = new byte[4];
                while (true)
                {
                    s.ReadExactly(head, 0, 4);
                    byte[] data = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
                    s.ReadExactly(data, 0, data.Length);
                    Handle(s, JsonNode.Parse(data).AsObject());
                }
            }
            catch (Exception) { }
            lock (open) open.Remove(s);
            client.Close();
        }

        void Handle(NetworkStream s, JsonObject frame)
        {
            string type = (string)frame["type"];
            string route = (string)frame["route"];
            JsonNode body = frame["body"];
            if (type == "handshake")
            {
                Send(s, new JsonObject { ["type"] = "handshake", ["body"] = new JsonObject { ["code"] = 200 } });
            }
            else if (type == "request")
            {
                Record(type, route, body);
                JsonObject answer = route == "gate.gateHandler.queryEntry"
                    ? (queue > 0 ? new JsonObject { ["code"] = 200, ["preNum"] = queue }
                        : new JsonObject { ["code"] = 200, ["host"] = "127.0.0.1", ["port"] = ConnectorPort, ["preNum"] = 0 })
                    : new JsonObject { ["code"] = 200, ["route"] = route, ["body"] = body == null ? null : body.DeepClone() };
                Send(s, new JsonObject { ["type"] = "response", ["id"] = frame["id"].DeepClone(), ["body"] = answer });
            }
            else if (type == "notify")
            {
                Record(type, route, body);
                if (route == "chat.chatHandler.send")
                {
                    NetworkStream[] all;
                    lock (open) all = open.ToArray();
                    foreach (NetworkStream o in all)
                        Send(o, new JsonObject { ["type"] = "push", ["route"] = "onChat", ["body"] = body == null ? null : body.DeepClone() });
                }
            }
        }

        void Record(string type, string route, JsonNode body)
        {
            string line = type + " " + route + " " + (body == null ? "null" : body.ToJsonString(Plain));
            lock (Received) Received.Add(line);
            if (output != null) output.WriteLine(line);
        }

        static void Send(NetworkStream s, JsonObject frame)
        {
            byte[] data = Encoding.UTF8.GetBytes(frame.ToJsonString(Plain));
            byte[] head = { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length };
            try
            {
                lock (s)
                {
                    s.Write(head, 0, 4);
                    s.Write(data, 0, data.Length);
                }
            }
            catch (Exception) { }
        }
    }
}
