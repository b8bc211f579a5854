/*
 * Owns the Lua state: it creates and binds the state, sets where Lua code loads from, runs scripts
 * and functions, and tears everything down. Awake builds the loader and LuaState, opens native
 * libraries and binds C# types. InitStart must follow it, because InitStart sets search paths or
 * bundles, starts the state and adds a LuaLooper. DoMainFile runs Main and caches
 * OnLevelWasLoaded, which each level load calls before the delegate map is refreshed. Close
 * disposes the cached function, the looper and the state, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;
using System.IO;
using LuaInterface;

namespace LuaFramework
{
	public class LuaManager : Manager {
        private LuaState lua;
        private LuaLooper loop = null;
        private LuaLoader loader;
        public LuaFunction levelLoaded = null;

        void Awake()
        {
            loader = new LuaLoader();
            // beZip follows DebugConsts.LuaBundle, the same flag InitLuaPath uses to choose
            // between bundles and search paths.
            loader.beZip = DebugConsts.LuaBundle;
            lua = new LuaState();
            this.OpenLibs();
            // OpenCJson leaves the _LOADED table on the stack, and setting the top to 0 clears it
            // before binding.
            lua.LuaSetTop(0);

            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            LuaCoroutine.Register(lua, this);
        }


        /// <summary>
        /// 初始化加载第三方库
        /// </summary>
        public void InitStart()
        {
            InitLuaPath();
            lua.Start();    //启动LUAVM
            this.StartMain();
            this.StartLooper();
        }

        /// <summary>
        /// 启动Lua中的生命周期管理
        /// </summary>
        void StartLooper()
        {
            loop = gameObject.AddComponent<LuaLooper>();
            loop.luaState = lua;
        }

        protected void OpenCJson()
        {
            // This pushes the registry's _LOADED table. Each LuaSetField(-2, ...) below stores the
            // module left on top under that name and pops it, so require finds "cjson" and
            // "cjson.safe" already loaded.
            lua.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            lua.OpenLibs(LuaDLL.luaopen_cjson);
            lua.LuaSetField(-2, "cjson");

            lua.OpenLibs(LuaDLL.luaopen_cjson_safe);
            lua.LuaSetField(-2, "cjson.safe");
        }

        void StartMain()
        {
        }

        /// <summary>
        /// 打开Lua的其他Lib
        /// </summary>
        void OpenLibs()
        {
            lua.OpenLibs(LuaDLL.luaopen_pb);
            lua.OpenLibs(LuaDLL.luaopen_lpeg);
            lua.OpenLibs(LuaDLL.luaopen_bit);
            lua.OpenLibs(LuaDLL.luaopen_socket_core);
            this.OpenCJson();
        }


        /// <summary>
        /// 初始化Lua代码加载路径
        /// </summary>
        void InitLuaPath()
        {
            float start = Time.realtimeSinceStartup;
            Debug.Log("初始化Lua代码加载路径 DebugConsts.LuaBundle=" + DebugConsts.LuaBundle + "  开始加载lua文件");
            // Without bundles, Lua sources are found through two search paths under the framework
            // root. With bundles, each bundle file is added to the loader.
            if (!DebugConsts.LuaBundle) {
                string rootPath = AppConst.FrameworkRoot;
                lua.AddSearchPath(rootPath + "/Lua");
                lua.AddSearchPath(rootPath + "/ToLua/Lua");
            } else {
                //可以直接用这个loader直接加载
                List<string> files = new List<string>();

                files.Add("lua.unity3d");
                files.Add("lua_config.unity3d");

                for (int i = 0; i < files.Count; i++)
                {
                    string rootpath = GameConsts.StreamingAssetsPath + "lua/";
                    // A copy in the persistent data path wins over the one shipped in streaming
                    // assets; for example, an updated lua_config.unity3d there replaces the
                    // built-in one.
                    if (File.Exists(GameConsts.PersistentDataPath + "lua/" + files[i]))
                        rootpath = GameConsts.PersistentDataPath + "lua/";
                    loader.AddBundle(rootpath + files[i]);
                }
            }
            Debug.Log("lua文件加载完成，用时 " + (Time.realtimeSinceStartup - start) + " 秒");
        }

        public void DoMainFile()
        {
            DoFile("Main");
            // Close and OnLevelLoaded both skip a null levelLoaded, so a Main without this
            // function is tolerated there.
            levelLoaded = lua.GetFunction("OnLevelWasLoaded", true);
        }

        /// <summary>
        /// 执行Lua代码
        /// </summary>	
        public void DoString(string value)
        {
            lua.DoString(value, "LuaState.cs");
        }

        /// <summary>
        /// 执行Lua文件
        /// </summary>	
        public void DoFile(string filename)
        {
            lua.DoFile(filename);
        }

        public void DoDESFile(string configName, string filename)
        {
            lua.DoDESFile(configName, filename);
        }

        /// <summary>
        /// 执行Lua方法
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            // Returns null when no function by that name is found; otherwise it returns the call's
            // results.
            LuaFunction func = lua.GetFunction(funcName, true);
            if (func != null)
            {
                return func.LazyCall(args);
            }
            return null;
        }

        /// <summary>
        /// 运行垃圾回收。这个涉及到内存自动回收。但是生成lua的table内存会增加。不用删除table GC是不会回收的。
        /// </summary>
        public void LuaGC()
        {
            lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
        }

        /// <summary>
        /// 销毁Lua服务
        /// </summary>
        public void Close()
        {
            // The cached function is disposed before the state it belongs to.
            if (levelLoaded != null)
            {
                levelLoaded.Dispose();
                levelLoaded = null;
            }
            loop.Destroy();
            loop = null;

            lua.Dispose();
            lua = null;
            loader = null;
        }

        void OnLevelLoaded(int level)
        {
            if (levelLoaded != null)
            {
                //用Lua来执行
                levelLoaded.BeginPCall();
                levelLoaded.Push(level);
                levelLoaded.PCall();
                levelLoaded.EndPCall();
            }

            // Close sets lua to null, so this guard skips the refresh after shutdown.
            if (lua != null)
            {
                lua.RefreshDelegateMap();
            }
        }

        protected void OnLevelWasLoaded(int level)
        {
            // Unity calls OnLevelWasLoaded after a scene loads, and this method only forwards the
            // call.
            OnLevelLoaded(level);
        }
    }
}
