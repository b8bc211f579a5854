/*
 * Starts the Lua side of the game and forwards focus changes to it. Start runs StartLua unless
 * initialize is already set. StartLua initializes the Lua manager, loads hot-fix Lua files when
 * enabled, runs the main file and calls Main.Enter. OnDestroy closes the Lua manager, and
 * regaining focus calls Cheat.Check.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class GameManager : Manager
    {
        public bool initialize = false;

        private LuaFunction cheatCheckCallback;

        void Awake()
        {

        }

        // Use this for initialization
        void Start()
        {
            // StartLua sets initialize, so if StartLua was called before Start, Start does not run
            // Lua a second time.
            if (initialize) return;
            StartLua();
        }

        public void StartLua()
        {
            LuaManager.InitStart();

            if (DebugConsts.HotFix)
            {
                ConfigUpdate.Instance.DoLuaFiles();       //只有测试用  
            }

            LuaManager.DoMainFile();
            Util.CallMethod("Main", "Enter");
            initialize = true;
        }

        void OnDestroy()
        {
            if (LuaManager != null) LuaManager.Close();
            Debug.Log("~GameManager was destroyed");
        }

        // Update is called once per frame
        void Update()
        {

        }


        void OnApplicationFocus(bool isFocus)
        {
            if (isFocus)
            {
                Util.CallMethod("Cheat", "Check");
            }
        }
    }
}
