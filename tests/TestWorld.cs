using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What every test starts from: the engine reset, fresh copies of the game's data folder and of the
/// update server's folder (served on a free local port), one persistent folder for the process
/// (the game keeps its paths in static fields) emptied, and the game's singletons dropped.
/// </summary>
public static class TestWorld
{
    public static readonly string Root = FindRoot();
    static readonly string Temp = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
    public static readonly string Data = Path.Combine(Temp, "Assets");
    public static readonly string Server = Path.Combine(Temp, "server");
    public static readonly string Persistent = Path.Combine(Temp, "persistent");
    public static readonly int Port = FreePort();
    public static string ServerUrl { get { return "http://127.0.0.1:" + Port; } }
    static Process http;

    /// <summary>
    /// Every message logged since the last Reset.
    /// </summary>
    public static readonly List<string> Log = new List<string>();

    static TestWorld()
    {
        Application.logMessageReceived += (text, stack, type) => Log.Add(text);
    }

    /// <summary>
    /// Resets everything and writes the server's address into the copied config.txt and
    /// config.json, as the data's owner would.
    /// </summary>
    public static void Reset(string channel = "101")
    {
        EngineHost.Reset();
        AndroidJavaClass.StaticAnswers.Clear();
        Log.Clear();
        foreach (string dir in new[] { Data, Server, Persistent })
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
        Copy(Path.Combine(Root, "Assets"), Data);
        Copy(Path.Combine(Root, "server"), Server);
        Directory.CreateDirectory(Persistent);
        Replace(Path.Combine(Data, "StreamingAssets/config.txt"), "http://127.0.0.1:18765", ServerUrl);
        Replace(Path.Combine(Server, "config.json"), "http://127.0.0.1:18765", ServerUrl);
        Example.BootScene.SetUp(Data, Persistent, channel);
        foreach (string name in new[] { "StartGameView:_instance", "StartAniView:_instance", "AppFacade:_instance" })
        {
            string[] parts = name.Split(':');
            typeof(Engine).Assembly.GetType(parts[0]).GetField(parts[1], BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
        com.engine.massload.ResourcePool.Instance = new com.engine.massload.ResourcePool();
        // MassLoader takes its host from Engine.instance once per process; after an earlier boot it is
        // pointed at this run's Engine object, which AppStart reuses.
        GameObject engine = new GameObject("Engine");
        if (!ReferenceEquals(Engine.instance, null))
        {
            typeof(com.engine.massload.MassLoader).GetField("Target", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, engine);
        }
        if (http == null || http.HasExited)
        {
            http = Example.UpdateServer.Start(Server, "127.0.0.1", Port);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { http.Kill(true); Directory.Delete(Temp, true); } catch (Exception) { } };
        }
    }

    public static void Replace(string file, string text, string with)
    {
        File.WriteAllText(file, File.ReadAllText(file).Replace(text, with));
    }

    /// <summary>
    /// The running program: the boot scene stepped until Lua's Main.Enter has run. Returns
    /// AppStart's object.
    /// </summary>
    public static GameObject BootToLua(string channel = "101")
    {
        Reset(channel);
        GameObject app = Example.BootScene.Build();
        Assert.True(Run(() => Logged("Main.Enter")));
        return app;
    }

    /// <summary>
    /// The Lua manager AppFacade added.
    /// </summary>
    public static LuaFramework.LuaManager Lua
    {
        get { return AppFacade.Instance.GetManager<LuaFramework.LuaManager>("LuaScriptMgr"); }
    }

    /// <summary>
    /// Steps frames of 1/30 s until done holds; false when it never does.
    /// </summary>
    public static bool Run(Func<bool> done, int frames = 3000)
    {
        return EngineHost.RunUntil(done, frames);
    }

    /// <summary>
    /// Whether a logged message contains the text.
    /// </summary>
    public static bool Logged(string text)
    {
        return Log.Exists(line => line.Contains(text));
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineHost.Step(1f / 30f);
    }

    static void Copy(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "src/Assembly-CSharp.csproj"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }
}
