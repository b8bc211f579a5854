/*
 * Loads effect prefabs from asset bundles and places instances under a parent transform. Awake
 * stores this object in the static instance field and copies the cameras and effect roots from
 * CameraMgr and Engine, so those must already exist. CreateEffect picks a parent and starts the
 * load. Its callback hands the loaded asset to StartCreateEffect, which instantiates it, resets
 * its local transform, copies the parent's layer and passes the object to an optional Lua
 * callback.
 */
using System;
using UnityEngine;
using LuaInterface;
using com.engine.massload;

namespace LuaFramework
{
    public class EffectManager : Manager
    {
        public static EffectManager instance;
        [HideInInspector]
        public Camera mainCamera;
        [HideInInspector]
        public Camera uiCamera;                      
        public GameObject mainEffectRoot;             //场景特效节点
        public GameObject uiEffectRoot;               //UI特效节点

        void Awake()
        {
            instance = this;
            mainCamera = CameraMgr.Instance.MainCamera;
            uiCamera = CameraMgr.Instance.UICamera;
            mainEffectRoot = Engine.instance.effectPool;
            uiEffectRoot = Engine.instance.uiEffectRoot;
            Transform uiTransform = Engine.instance.UIRootGo.transform;
        }

        /// <summary>
        /// url : 特效路径
        /// </summary>
        public void CreateEffect(string url, bool isUIEffect, Transform parent, LuaFunction luafunc, LuaTable arg)
        {
            // The last path segment names the instance; for example, "fx/hit/spark" gives "spark",
            // and a url with no '/' is used whole.
            string[] temp = url.Split('/');
            string name = temp[temp.Length - 1];
            if (parent == null)
            {
                // A null parent falls back to the UI effect root or the scene effect root, chosen
                // by isUIEffect.
                parent = (isUIEffect ? uiEffectRoot.transform : mainEffectRoot.transform);
            }
            // The effect is created inside the load callback, using the name, parent, callback and
            // arg captured here.
            LoaderHelp.LoadAB(url, (LoaderItem p) =>
            {
                StartCreateEffect(name, p.asset as GameObject, parent, luafunc, arg);
            });
        }

        private void StartCreateEffect(string name, GameObject prefab, Transform parent, LuaFunction func = null, LuaTable arg = null)
        {
            GameObject go = null;
            go = (GameObject)Instantiate(prefab);

            go.name = name;
            // The parent is set first, so the scale, rotation and position below are local to it
            // and the effect sits at the parent's origin.
            go.transform.parent = parent;
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localPosition = Vector3.zero;

            // NGUITools.SetLayer gives the object and its children the parent's layer, so the same
            // cameras render them.
            NGUITools.SetLayer(go, parent.gameObject.layer);

            // The Lua callback receives the new object and the caller's arg table.
            if (func != null)
            {
                func.Call(go, arg);
            }
        }

        void Update()
        {
        }
    }
}
