using UnityEngine;
using LuaFramework;

/// <summary>
/// Base of the managers: gives them the Lua manager that AppFacade registered.
/// </summary>
public class Base : MonoBehaviour
{
    private LuaManager m_LuaMgr;

    protected LuaManager LuaManager
    {
        get
        {
            if (m_LuaMgr == null)
            {
                m_LuaMgr = AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr");
            }
            return m_LuaMgr;
        }
    }
}
