using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class Util
    {
        /// <summary>
        /// The client version read from version.txt by the start screen.
        /// </summary>
        public static string version = string.Empty;

        /// <summary>
        /// Calls the Lua function module.func and returns its results; null when Lua has not
        /// started or the function is missing.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr");
            if (luaMgr == null)
            {
                return null;
            }
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// Frees what is no longer used: the engine's unused assets, .NET's garbage and Lua's.
        /// </summary>
        public static void ClearMemory()
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr");
            if (luaMgr != null)
            {
                luaMgr.LuaGC();
            }
        }

        /// <summary>
        /// The GameObject of that name in the bundle; null when it holds none.
        /// </summary>
        public static GameObject LoadAsset(AssetBundle bundle, string name)
        {
            return bundle.LoadAsset<GameObject>(name);
        }

        /// <summary>
        /// Reads "name|md5|..." lines into name to md5; empty lines are skipped.
        /// </summary>
        public static Dictionary<string, string> ToDictionary(string[] lines)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                if (string.IsNullOrEmpty(line.Trim()))
                {
                    continue;
                }
                string[] keyValue = line.Split('|');
                dic[keyValue[0].Trim()] = keyValue.Length > 1 ? keyValue[1].Trim() : string.Empty;
            }
            return dic;
        }
    }
}
