// Plain stand-in: starts the stand-in game server of Server.cs.
// dotnet run --project stubs/GameServer -- --gate-port N --connector-port M [--queue K]
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int gate = 0, connector = 0, queue = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                int v = int.Parse(args[i + 1]);
                switch (args[i])
                {
                    case "--gate-port": gate = v; break;
                    case "--connector-port": connector = v; break;
                    case "--queue": queue = v; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Server server = new Server(queue, Console.Out);
            server.Start(gate, connector);
            Console.WriteLine("gate 127.0.0.1:" + server.GatePort + " connector 127.0.0.1:" + server.ConnectorPort);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
