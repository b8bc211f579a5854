using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

/// <summary>
/// Starts the Lua framework: StartUp adds the managers to one kept object and registers each
/// under the name the code looks it up by. GameManager comes last, so its Start runs Lua once
/// every other manager has woken.
/// </summary>
public class AppFacade
{
    private static AppFacade _instance;
    private Dictionary<string, Component> m_Managers = new Dictionary<string, Component>();

    public static AppFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    public void StartUp()
    {
        m_Managers.Clear();
        GameObject go = new GameObject("GameManager");
        Object.DontDestroyOnLoad(go);
        AddManager<LuaManager>(go, "LuaScriptMgr");
        AddManager<NetworkManager>(go, "NetworkManager");
        // PanelManager sets the UI effect root that EffectManager's Awake reads.
        AddManager<PanelManager>(go, "PanelManager");
        AddManager<EffectManager>(go, "EffectManager");
        AddManager<GameManager>(go, "GameManager");
    }

    private void AddManager<T>(GameObject go, string name) where T : Component
    {
        m_Managers[name] = go.AddComponent<T>();
    }

    public T GetManager<T>(string name) where T : class
    {
        Component manager;
        if (!m_Managers.TryGetValue(name, out manager))
        {
            return null;
        }
        return manager as T;
    }
}
