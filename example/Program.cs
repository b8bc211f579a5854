using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Starts the update server on the address config.txt names, sets the engine up, builds the
    /// start scene and steps frames, printing the log, until Lua's Main.Enter has run.
    /// Usage: dotnet run --project example [-- channel]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = FindRoot();
            string channel = args.Length > 0 ? args[0] : "101";
            string persistent = Path.Combine(Path.GetTempPath(), "game-client-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(persistent);

            string config = File.ReadAllText(Path.Combine(root, "Assets/StreamingAssets/config.txt"));
            Uri server = new Uri((string)LitJson.JsonMapper.ToObject(config)["staServerUrl"]);
            Process http = UpdateServer.Start(Path.Combine(root, "server"), server.Host, server.Port);
            bool entered = false;
            // The engine stand-in prints every log line; the host only watches for Lua's entry.
            Application.logMessageReceived += (text, stack, type) => entered |= text.Contains("Main.Enter");
            try
            {
                BootScene.SetUp(Path.Combine(root, "Assets"), persistent, channel);
                BootScene.Build();
                if (!EngineHost.RunUntil(() => entered, 3000))
                {
                    Console.Error.WriteLine("The boot did not reach Main.Enter in 3000 frames.");
                    return 1;
                }
                Console.WriteLine("Boot reached Lua's Main.Enter at frame " + Time.frameCount + ".");
                return 0;
            }
            finally
            {
                http.Kill(true);
                Directory.Delete(persistent, true);
            }
        }

        static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "Assets/StreamingAssets")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir ?? Directory.GetCurrentDirectory();
        }
    }
}
