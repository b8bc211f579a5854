/*
 * Manages UI panels placed on seven layer containers under the engine's UI root. Awake stores the
 * singleton and finds the containers, so it has to run before any member that uses instance or a
 * container. CreatePanel loads the view's asset bundle through LoaderHelp. In the callback,
 * StartCreatePanel either reactivates an inactive panel of the same name, or instantiates the
 * prefab under the container that GetParent picks and records the prefab's "ui_" children in the
 * static uiDic. GetTran, GetGO, GetCom and GetComponent look objects up in uiDic by view name or
 * by path under a given transform. ClosePanel and Clear remove entries and destroy objects.
 */
using com.engine.massload;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {

    public class PanelManager : Manager {
        /// <summary>
        /// Set in Awake and read by Clear, so calling Clear before any PanelManager has woken
        /// throws a NullReferenceException.
        /// </summary>
        public static PanelManager instance = null;
        [HideInInspector]
        public Transform mFloat;
        [HideInInspector]
        public Transform mMain;
        [HideInInspector]
        public Transform mUI;
        [HideInInspector]
        public Transform mAlert;
        [HideInInspector]
        public Transform mLoading;
        [HideInInspector]
        public Transform mAquire;
        [HideInInspector]
        public Transform mNewGuild;

        /// <summary>
        /// Shared by all callers: maps a view name to a map of "ui_" child names and their
        /// transforms. AddTrans adds entries, and only ClosePanel and Clear remove them.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Transform>> uiDic = new Dictionary<string, Dictionary<string, Transform>>();

        void Awake() {
            instance = this;
            // Each container is looked up by name as a direct child of the UI root. A missing one
            // leaves its field null, and a missing Container_Float makes the uiEffectRoot
            // assignment below throw.
            Transform uiRoot = Engine.instance.UIRootGo.transform;
            mFloat = uiRoot.Find("Container_Float");
            mMain = uiRoot.Find("Container_Main");
            mUI = uiRoot.Find("Container_UI");
            mAlert = uiRoot.Find("Container_Alert");
            mLoading = uiRoot.Find("Container_Load");
            mAquire = uiRoot.Find("Container_Aquire");
            mNewGuild = uiRoot.Find("Container_NewGuild");
            Engine.instance.uiEffectRoot = mFloat.gameObject;
        }

        /// <summary>
        /// 创建面板，请求资源管理器
        /// </summary>
        public void CreatePanel(string assetPath, Layout layout, LuaFunction func = null, LuaFunction init = null, string viewName = null, bool cacheAB = false) {
            string abName = UrlHelp.GetViewUrl(assetPath); //ab名称
            // The callback passes p.asset both as an AssetBundle and as a GameObject. The "as"
            // casts leave null in whichever type it is not, and StartCreatePanel uses the one that
            // is set.
            LoaderHelp.LoadAB(abName, p => {
                StartCreatePanel(assetPath, layout, p.asset as AssetBundle, p.asset as GameObject, func, init, viewName);
            }, true, true);
        }

        /// <summary>
        /// 开始创建面板
        /// </summary>
        private void StartCreatePanel(string assetPath, Layout layout, AssetBundle bundle, GameObject obj, LuaFunction func = null, LuaFunction init = null, string viewName = null) {
            GameObject asset = obj;
            GameObject go = null;
            Transform trans = null;
            // The last path segment is the prefab name, so "view/bag/BagPanel" gives "BagPanel".
            // It is used to load the asset and also to name and find the panel object.
            string loadAssetName = assetPath.Split('/')[assetPath.Split('/').Length - 1];
            // The view name serves as the index key. It defaults to the full asset path.
            viewName = viewName == null ? assetPath : viewName;

            // The prefab is read from the bundle by name only when the loader did not hand over a
            // GameObject.
            if (obj == null) {
                asset = Util.LoadAsset(bundle, loadAssetName);
            }

            Transform parentTrans = GetParent(layout);
            // FindChild checks only direct children of the layer container, for the prefab name a
            // new panel is given below.
            trans = parentTrans.FindChild(loadAssetName);
            // && binds before ||, so this branch runs when a child of that name exists but is
            // inactive, or when no prefab could be loaded. An active child of the same name does
            // not stop a second copy from being made below.
            if (trans != null && !trans.gameObject.activeInHierarchy || asset == null) {
                // With no prefab loaded and no panel there to reuse, nothing is shown.
                if (trans == null) return;
                // A reused panel is shown again and gets init and then func, the same order as a
                // new panel. uiDic is not touched, so the entry from the panel's first creation
                // still serves lookups.
                trans.gameObject.SetActive(true);
                if (init != null) {
                    init.Call(trans.gameObject);
                }
                if (func != null) {
                    func.Call(trans.gameObject);
                }

                return;
            }

            go = GameObject.Instantiate(asset) as GameObject;
            // Instantiate gives the copy a "(Clone)" suffix. Renaming it to the plain prefab name
            // lets the FindChild check above find it next time.
            go.name = loadAssetName;
            // Assigning parent keeps the world transform. Scale and position are therefore reset
            // after parenting, which puts the panel at the container's origin at unit scale.
            go.transform.parent = parentTrans;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;


            // Registration comes before the callbacks so init and func can already look up the
            // panel's parts by view name. Dictionary.Add throws if the view name is still
            // registered, so a view has to be closed or cleared before it is created again under
            // the same key.
            AddTrans(viewName, go.transform);

            if (init != null) {
                init.Call(go);
            }

            if (func != null) {
                func.Call(go);
            }
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        public static void ClosePanel(string key, GameObject GO) {
            // The key and the object are handled separately. The caller must pass the view name
            // used at creation together with the matching panel object, or a stale entry or a live
            // panel is left behind.
            if (uiDic != null && uiDic.ContainsKey(key)) {
                uiDic.Remove(key);
            }
            GameObject.Destroy(GO);
        }
        /// <summary>
        /// 销毁所有的面板
        /// </summary>
        public static void Clear() {
            // Destroys every child of each layer container and then empties uiDic, so any view
            // name can be created again afterwards.
            com.engine.Tools.DestroyAllChilds(instance.mFloat);
            com.engine.Tools.DestroyAllChilds(instance.mMain);
            com.engine.Tools.DestroyAllChilds(instance.mUI);
            com.engine.Tools.DestroyAllChilds(instance.mAlert);
            com.engine.Tools.DestroyAllChilds(instance.mLoading);
            com.engine.Tools.DestroyAllChilds(instance.mAquire);
            com.engine.Tools.DestroyAllChilds(instance.mNewGuild);
            uiDic.Clear();
        }
        /// <summary>
        /// Maps a layout to its container, and a value with no case falls back to the UI layer. The
        /// result is null if Awake did not find that container.
        /// </summary>
        public Transform GetParent(Layout layout) {
            Transform t = null;
            switch (layout) {
                case Layout.FLOAT:
                    t = mFloat;
                    break;
                case Layout.MAIN:
                    t = mMain;
                    break;
                case Layout.UI:
                    t = mUI;
                    break;
                case Layout.ALERT:
                    t = mAlert;
                    break;
                case Layout.LOADING:
                    t = mLoading;
                    break;
                case Layout.AQUIRE:
                    t = mAquire;
                    break;
                case Layout.NewGUILD:
                    t = mNewGuild;
                    break;
                default:
                    t = mUI;
                    break;
            }
            return t;
        }
        /// <summary>
        /// 记录所有组件
        /// </summary>
        /// <param name="transform"></param>
        void AddTrans(string assetName, Transform transform) {

            if (transform == null) return;
            // The true argument includes inactive objects, and the array also holds the panel root
            // itself.
            Transform[] ts = transform.GetComponentsInChildren<Transform>(true);
            Dictionary<string, Transform> temp = new Dictionary<string, Transform>();
            foreach (Transform child in ts) {
                // The name only has to contain "ui_" somewhere, so "btn_ui_close" matches. When
                // two objects share a name, the one earlier in the array is kept and the later one
                // cannot be reached through uiDic.
                if (child.name.Contains("ui_") && !temp.ContainsKey(child.name)) {
                    temp.Add(child.name, child);
                }
            }
            // A panel with no matching child still gets an entry, holding an empty map.
            uiDic.Add(assetName, temp);
        }
        /// <summary>
        /// 获取指定面板的指定 gameObject
        /// </summary>
        /// <param name="PanelName"></param>
        /// <param name="uiName"></param>
        /// <returns></returns>
        public static GameObject GetGO(string PanelName, string uiName) {
            Transform tran = PanelManager.GetTran(PanelName, uiName);
            if (tran != null) {
                return tran.gameObject;
            }
            return null;
        }
        /// <summary>
        /// 从一个父级gameObject 上获取一个子件物体
        /// </summary>
        /// <param name="GO"></param>
        /// <param name="uiName"></param>
        /// <returns></returns>
        public static GameObject GetGO(GameObject GO, string uiName) {
            // Unlike the panel-name overload, this looks under the given object by relative path,
            // such as "Bg/Icon", and does not use uiDic.
            return GetGO(GO.transform, uiName);
        }
        public static GameObject GetGO(Transform trans, string uiName) {
            Transform t = trans.Find(uiName);
            if (t == null) {
                return null;
            } else {
                return t.gameObject;
            }
        }

        /// <summary>
        /// 获取指定面板的指定组件
        /// </summary>
        /// <param name="PanelName"></param>
        /// <param name="uiName"></param>
        /// <returns></returns>
        public static Transform GetTran(string PanelName, string uiName) {
            Dictionary<string, Transform> inDir = null;
            // A null or empty panel name, an unregistered panel or an unknown child name all give
            // null. uiName itself must not be null, because ContainsKey throws on a null key.
            if (!string.IsNullOrEmpty(PanelName) && uiDic != null && uiDic.ContainsKey(PanelName)) {
                inDir = uiDic[PanelName];
                if (inDir != null && inDir.ContainsKey(uiName)) {
                    return inDir[uiName];
                }
            }
            return null;
        }
        /// <summary>
        /// 从一个父级gameObject 上获取一个子件物体的组件
        /// </summary>
        /// <param name="GO"></param>
        /// <param name="url"></param>
        /// <param name="comName"></param>
        /// <returns></returns>
        public static UnityEngine.Object GetComponent(GameObject GO, string url, string comName) {
            return GetComponent(GO.transform, url, comName);
        }
        /// <summary>
        /// Maps a component type name to GetCom&lt;T&gt;. A name with no case gives null, the same
        /// result as a missing object or component, so a new type needs a case here and in the
        /// panel-name overload.
        /// </summary>
        public static UnityEngine.Object GetComponent(Transform GO, string url, string comName) {
            UnityEngine.Object o = null;
            switch (comName) {
                case "UIButton":
                    o = GetCom<UIButton>(GO, url);
                    break;
                case "UIInput":
                    o = GetCom<UIInput>(GO, url);
                    break;
                case "UIGrid":
                    o = GetCom<UIGrid>(GO, url);
                    break;
                case "UISprite":
                    o = GetCom<UISprite>(GO, url);
                    break;
                case "UILabel":
                    o = GetCom<UILabel>(GO, url);
                    break;
                case "UIToggle":
                    o = GetCom<UIToggle>(GO, url);
                    break;
                case "TweenAlpha":
                    o = GetCom<TweenAlpha>(GO, url);
                    break;
                case "TweenScale":
                    o = GetCom<TweenScale>(GO, url);
                    break;
                case "TweenPosition":
                    o = GetCom<TweenPosition>(GO, url);
                    break;
                case "TweenRotation":
                    o = GetCom<TweenRotation>(GO, url);
                    break;
                case "TweenColor":
                    o = GetCom<TweenColor>(GO, url);
                    break;
                case "UIScrollView":
                    o = GetCom<UIScrollView>(GO, url);
                    break;
                case "LongPress":
                    o = GetCom<LongPress>(GO, url);
                    break;
                case "Click":
                    o = GetCom<Click>(GO, url);
                    break;
                case "UISpriteAnimation":
                    o = GetCom<UISpriteAnimation>(GO, url);
                    break;
                case "UISlider":
                    o = GetCom<UISlider>(GO, url);
                    break;
                case "UIProgressBar":
                    o = GetCom<UIProgressBar>(GO, url);
                    break;
                case "UIPanel":
                    o = GetCom<UIPanel>(GO, url);
                    break;
                case "NGUIJoystick":
                    o = GetCom<NGUIJoystick>(GO, url);
                    break;
                case "BoxCollider":
                    o = GetCom<BoxCollider>(GO, url);
                    break;
                case "UIButtonScale":
                    o = GetCom<UIButtonScale>(GO, url);
                    break;
                case "Polygon":
                    o = GetCom<Polygon>(GO, url);
                    break;
                case "UIDragDropItem":
                    o = GetCom<UIDragDropItem>(GO, url);
                    break;
                case "UITable":
                    o = GetCom<UITable>(GO, url);
                    break;
                case "UIWidget":
                    o = GetCom<UIWidget>(GO, url);
                    break;
                case "UITexture":
                    o = GetCom<UITexture>(GO, url);
                    break;
                case "UIPopupList":
                    o = GetCom<UIPopupList>(GO, url);
                    break;
                case "UIFold":
                    o = GetCom<UIFold>(GO, url);
                    break;
                default:
                    break;
            }
            return o;
        }
        /// <summary>
        /// 获取指定面板的指定组件 
        /// </summary>
        /// <example>UIButton,UIInput,UIGrid,UISprite...</example>
        /// <param name="PanelName"></param>
        /// <param name="uiName"></param>
        /// <param name="comName"></param>
        /// <returns></returns>
        public static UnityEngine.Object GetComponent(string PanelName, string uiName, string comName) {
            // Uses the same type list as the transform overload, but finds the object through
            // uiDic by panel name and child name.
            UnityEngine.Object o = null;
            switch (comName) {
                case "UIButton":
                    o = GetCom<UIButton>(PanelName, uiName);
                    break;
                case "UIInput":
                    o = GetCom<UIInput>(PanelName, uiName);
                    break;
                case "UIGrid":
                    o = GetCom<UIGrid>(PanelName, uiName);
                    break;
                case "UISprite":
                    o = GetCom<UISprite>(PanelName, uiName);
                    break;
                case "UILabel":
                    o = GetCom<UILabel>(PanelName, uiName);
                    break;
                case "UIToggle":
                    o = GetCom<UIToggle>(PanelName, uiName);
                    break;
                case "TweenAlpha":
                    o = GetCom<TweenAlpha>(PanelName, uiName);
                    break;
                case "TweenScale":
                    o = GetCom<TweenScale>(PanelName, uiName);
                    break;
                case "TweenPosition":
                    o = GetCom<TweenPosition>(PanelName, uiName);
                    break;
                case "TweenRotation":
                    o = GetCom<TweenRotation>(PanelName, uiName);
                    break;
                case "TweenColor":
                    o = GetCom<TweenColor>(PanelName, uiName);
                    break;
                case "UIScrollView":
                    o = GetCom<UIScrollView>(PanelName, uiName);
                    break;
                case "LongPress":
                    o = GetCom<LongPress>(PanelName, uiName);
                    break;
                case "Click":
                    o = GetCom<Click>(PanelName, uiName);
                    break;
                case "UISpriteAnimation":
                    o = GetCom<UISpriteAnimation>(PanelName, uiName);
                    break;
                case "UISlider":
                    o = GetCom<UISlider>(PanelName, uiName);
                    break;
                case "UIProgressBar":
                    o = GetCom<UIProgressBar>(PanelName, uiName);
                    break;
                case "UIPanel":
                    o = GetCom<UIPanel>(PanelName, uiName);
                    break;
                case "NGUIJoystick":
                    o = GetCom<NGUIJoystick>(PanelName, uiName);
                    break;
                case "BoxCollider":
                    o = GetCom<BoxCollider>(PanelName, uiName);
                    break;
                case "UIButtonScale":
                    o = GetCom<UIButtonScale>(PanelName, uiName);
                    break;
                case "Polygon":
                    o = GetCom<Polygon>(PanelName, uiName);
                    break;
                case "UIDragDropItem":
                    o = GetCom<UIDragDropItem>(PanelName, uiName);
                    break;
                case "UITable":
                    o = GetCom<UITable>(PanelName, uiName);
                    break;
                case "UIWidget":
                    o = GetCom<UIWidget>(PanelName, uiName);
                    break;
                case "UITexture":
                    o = GetCom<UITexture>(PanelName, uiName);
                    break;
                case "UIPopupList":
                    o = GetCom<UIPopupList>(PanelName, uiName);
                    break;
                case "UIFold":
                    o = GetCom<UIFold>(PanelName, uiName);
                    break;
                default:
                    break;
            }
            return o;
        }
        public static T GetCom<T>(string PanelName, string uiName) where T : UnityEngine.Object {
            T t = null;
            // Null comes back both when the object is not registered and when it has no T.
            Transform trans = PanelManager.GetTran(PanelName, uiName);
            if (trans != null) {
                t = trans.GetComponent<T>();
            }
            return t;
        }
        /// <summary>
        /// 从一个父级gameObject 上获取一个子件物体的组件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="GO"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static T GetCom<T>(Transform GO, string url) where T : UnityEngine.Object {
            // A null or empty url means the component is read from GO itself; otherwise url is a
            // path relative to GO.
            Transform t = string.IsNullOrEmpty(url) ? GO.transform : GO.transform.Find(url);
            return t == null ? null : t.GetComponent<T>();
        }
    }
}
