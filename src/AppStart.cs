/*
 * Runs the start-up sequence once and then removes only this script. Init logs the platform's
 * storage paths and sets the time scale, frame rate, screen-sleep and background-running options.
 * It keeps the parent object across scene loads, initializes the SDK with this object and adds the
 * components that depend on the SDK channel string. EngineInit then finds or creates the "Engine"
 * object, keeps it across scene loads and initializes Engine. SDK.Instance.Init runs before the
 * GetChannel calls that read the channel.
 */
using UnityEngine;
using LuaInterface;
using System.Diagnostics;
public class AppStart : MonoBehaviour
{
    /// <summary>
    /// Initialize the game
    /// </summary>
    void Start()
    {
        Init();
        // Only this script is destroyed, so the components that Init added to gameObject stay on
        // it.
        Destroy(this);
    }

    void Init()
    {
        PrintPath();

        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;
        Application.runInBackground = true;  // 后台可以运行！
        LuaInterface.Debugger.useLog = DebugConsts.PrintLog;

        // This marks the parent object to survive scene loads, and this object hangs under it; a
        // missing parent throws at .gameObject.
        DontDestroyOnLoad(this.transform.parent.gameObject);

        SDK.Instance.Init(gameObject);
        gameObject.AddComponent<SDKCallback>();

        // Channel "10101" gets the FPS display instead of BuglyMgr, and every other channel gets
        // BuglyMgr.
        if (SDK.Instance.GetChannel() != "10101")
        {
            gameObject.AddComponent<BuglyMgr>();
        }
        else
        {
            NGUITools.AddMissingComponent<ShowFPS>(gameObject);
        }
        if (SDK.Instance.GetChannel() == "105")
        {
            gameObject.AddComponent<AppsFlyerMgr>();
        }
        gameObject.AddComponent<TalkingDataMgr>();
        gameObject.AddComponent<CameraMgr>().Init();
        EngineInit();
    }

    void EngineInit()
    {
        GameObject engine = GameObject.Find("Engine");
        if (engine == null)
        {
            engine = new GameObject();
            engine.name = "Engine";
        }

        DontDestroyOnLoad(engine);

        engine.AddComponent<Engine>();
        Engine.instance.Init();
    }

    void PrintPath()
    {
        print(Application.platform);
        print("dataPath---" + Application.dataPath);
        print("streamingAssetsPath---" + Application.streamingAssetsPath);
        print("persistentDataPath---" + Application.persistentDataPath);
        print("temporaryCachePath---" + Application.temporaryCachePath);
        print("--------------------------");
    }
}
