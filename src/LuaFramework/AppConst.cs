using UnityEngine;

namespace LuaFramework
{
    public class AppConst
    {
        /// <summary>
        /// The framework's folder; its Lua scripts are under "/Lua".
        /// </summary>
        public static string FrameworkRoot
        {
            get { return Application.dataPath + "/LuaFramework"; }
        }
    }
}
