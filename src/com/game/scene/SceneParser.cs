/*
 * Loads map scenes from asset bundles and tracks the loaded scenes by assets id and map type.
 * LoadMap records the request, unloads tracked scenes other than the new one and loads the map's
 * bundle. When the bundle arrives, LoadMap runs the loadScene coroutine. loadScene opens the scene
 * unless it is already tracked, reports progress to a Lua function, unloads the bundle, registers
 * the scene and clears caches. It then notifies the C# callback and the Lua LoadScenesPanel. The
 * coroutine reads AssetsId and the callback from shared fields, so they belong to the latest
 * LoadMap call.
 */
using LuaFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Util = LuaFramework.Util;
using com.engine.massload;
using com.engine;
using LuaInterface;


namespace com.game.scene
{
    public class SceneParser
    {
        public delegate void MapLoadCallback(string mapId);

#region 成员变量
        /// <summary>
        /// Single shared instance that holds the scene table and the load state.
        /// </summary>
        public static SceneParser Instance = new SceneParser();

        public int _curType;    //当前切换到的地图类型
        public int _lastType;   //切换前的地图类型

        /// <summary>
        /// Maps assets id to map type for the scenes this class has loaded.
        /// </summary>
        Dictionary<string, SCENES> scenesDic = new Dictionary<string, SCENES>();
        MapLoadCallback _callback;  //地图加载完毕回调

        private LuaFunction _loadingCallback;           //设置进度的方法回调  
        private string _preAssetsId = string.Empty;     //上一个场景的AssetsId
        private string _assetsId;                       //当前进度的AssetsId      
        private double _displayPro = 0f;                 //进度条显示[为了显示平滑,这里做了一下平滑显示,基本不可能存在进度条卡死]    
        private double _step = 0.01f;                   //每次增加1%
#endregion 成员变量

#region 属性
        public string AssetsId
        {
            get { return _assetsId; }
            set { _assetsId = value; }
        }
#endregion 属性

#region 加载场景

        /// <summary>
        /// 加载地图的总接口
        /// </summary>
        /// <param name="assetsId">加载的地图唯一ID</param>
        /// <param name="type">切换到的地图类型</param>
        /// <param name="lastType">切换前的地图类型</param>
        /// <param name="callback">地图加载完毕回调</param>
        /// <param name="loadingCallback">进度条回调</param>
        public void LoadMap(string assetsId, int type, int lastType, MapLoadCallback callback = null, LuaFunction loadingCallback = null)
        {
            _preAssetsId = AssetsId;
            AssetsId = assetsId;
            _callback = callback;
            _curType = type;
            _lastType = lastType;
            _loadingCallback = loadingCallback;
            _displayPro = 0;

            //加载ab
            string abPath = UrlHelp.GetMapUrl(AssetsId);
            // Tracked scenes other than the target are unloaded first; a target already tracked
            // stays, so loadScene will not load it again.
            UnloadScenes(AssetsId);
            LoaderHelp.LoadAB(abPath, (e)=>
            {
                // isAsync is false here, so the scene loads synchronously; the bundle is passed
                // along so it can be unloaded afterwards.
                CoroutineManager.StartCoroutine(loadScene(e.asset as AssetBundle, _curType, _lastType, false), true);
            
            }, false, false, null, false, 300);
        }

        /// <summary>
        /// 加载场景协程
        /// </summary>
        /// <param name="ab">场景资源的AssetBundle</param>
        /// <param name="type">地图类型，对应scene.xml中的type</param>
        /// <returns></returns>
        IEnumerator loadScene(AssetBundle ab, int type, int lastType, bool isAsync = false)
        {
            // A scene that is already tracked skips loading, but progress, cleanup and callbacks
            // still run.
            if (!scenesDic.ContainsKey(AssetsId))
            {
                // Single mode makes the engine replace all open scenes with this one.
                LoadSceneMode mode = LoadSceneMode.Single;
                if (isAsync)            
                {
                    AsyncOperation loadLevel = SceneManager.LoadSceneAsync(AssetsId.ToString(), mode);
                    if (_loadingCallback != null)
                    {
                        // The shown progress is synthetic: it rises 0.01 per frame and is capped
                        // at 1, apart from the real operation progress, so it reaches 1 after 100
                        // frames.
                        while (loadLevel.progress <= 1 && !loadLevel.isDone)
                        {
                            _loadingCallback.Call(_displayPro);
                            _displayPro += _step;
                            _displayPro = (_displayPro > 1) ? 1 : _displayPro;
                            yield return 0;
                        }
                    }
                }
                else 
                {
                    SceneManager.LoadScene(AssetsId.ToString(), mode);
                }
            }
            // One frame passes so the loaded scene is in place before cleanup.
            yield return null;

            if (_loadingCallback != null)
            {
                _loadingCallback.Call(1);
            }
            if (ab != null)
            {
                // Unload(false) frees the bundle but keeps the objects already loaded from it.
                ab.Unload(false);
            }
            // Add ignores duplicates, so a scene keeps the type recorded on its first load.
            Add(AssetsId, (SCENES)type);

            UIDrawCall.ReleaseInactive();
			com.engine.massload.ResourcePool.Instance.Clear();
                
            Util.ClearMemory();
            if (_callback != null)
            {
                // The callback fires once and is cleared, so a later load cannot repeat it.
                _callback(AssetsId);
                _callback = null;
            }
            Util.CallMethod("LoadScenesPanel", "OnLoadSceneOk", AssetsId);
        }
#endregion 加载场景

#region 所有场景加载完成,再次加载shader
        // 解决Shader变紫色问题.
        void ReLoadShader()
        {
            Renderer[] renderers = UnityEngine.Object.FindObjectsOfType<Renderer>();
            foreach (var renderer in renderers)
            {
                foreach (var tempMaterial in renderer.materials)
                {
                    tempMaterial.shader = Shader.Find(tempMaterial.shader.name);
                }
            }
        }
#endregion 所有场景加载完成,再次加载shader

#region 销毁场景
        public void UnloadScenes(string assetId)
        {
            // Keys are copied first because entries are removed inside the loop.
            List<string> list = scenesDic.Keys.ToList<string>();
            if (list.Count == 0)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != assetId)
                {
                    SceneManager.UnloadScene(list[i]);
                    scenesDic.Remove(list[i]);
                }
            }
        }

        public void UnloadScenes(SCENES type)
        {
            List<string> list = scenesDic.Keys.ToList<string>();
            if (list.Count == 0)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                // Matching by type lets one call drop every tracked scene of that kind.
                if (scenesDic[list[i]] == type)
                {
                    SceneManager.UnloadScene(list[i]);
                    scenesDic.Remove(list[i]);
                }
            }
        }

        void Add(string key, SCENES type)
        {
            if (!scenesDic.ContainsKey(key))
            {
                scenesDic.Add(key, type);
            }
        }
#endregion 销毁场景
    }
}
