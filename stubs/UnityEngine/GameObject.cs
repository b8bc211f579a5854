// Engine stand-in (plain stand-in for Unity): GameObject: components, activation (Awake/OnEnable/OnDisable), lookups, messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's game object. Each one registers itself with the host when created and
    /// holds its own Transform as its first component. It hands activation, destruction and message
    /// delivery to EngineHost. Its lookups skip components marked destroyed.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        /// <summary>Whether the object is active in a scene as far as messages went (Awake/OnEnable sent).</summary>
        internal bool liveActive;
        internal SceneData sceneField;
        readonly Transform tr;
        string objTag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true)
        {
            EngineHost.AttachToScene(this);
        }

        /// <summary>A game object that is in no scene yet (an asset, or a copy being made).</summary>
        internal GameObject(string name, bool detached)
        {
            NameSet(name);
            tr = new Transform();
            tr.gameObjectField = this;
            components.Add(tr);
            EngineHost.allGameObjects.Add(this);
        }

        /// <summary>The scene of the object's root; null for assets (prefabs loaded from bundles).</summary>
        internal SceneData scene
        {
            get { return tr.root.gameObject.sceneField; }
            set { tr.root.gameObject.sceneField = value; }
        }

        internal bool live { get { return !destroyed && scene != null; } }

        public Transform transform { get { return tr; } }

        public GameObject gameObject { get { return this; } }

        public string tag
        {
            get { return objTag; }
            // Any string is accepted here, and a null or empty one becomes Untagged. Unity instead
            // throws for a tag that is not defined in the project's tag list.
            set { objTag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public bool CompareTag(string tag) { return objTag == tag; }

        /// <summary>
        /// Any int is stored here. Unity keeps only layers 0 to 31 and reports an error for other
        /// values.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf { get { return activeSelfField; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfField) return false;
                Transform p = tr.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            EngineHost.RefreshActive(this);
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = AddComponentNoActivate(componentType);
            if (liveActive) EngineHost.Activate(c);
            return c;
        }

        Component AddComponentNoActivate(Type t)
        {
            foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type r in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (r != null && GetComponent(r) == null) AddComponent(r);
            }
            return CreateComponent(t);
        }

        /// <summary>Makes and attaches a component without any message.</summary>
        internal Component CreateComponent(Type t)
        {
            if (t == typeof(Transform)) return tr;
            Component c = (Component)Activator.CreateInstance(t, true);
            c.gameObjectField = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) EngineHost.behaviours.Add(mb);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> res = new List<T>();
            GetComponents(res);
            return res.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in components)
                if (!c.destroyed && c is T) results.Add((T)(object)c);
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> res = new List<Component>();
            CollectInChildren(type, includeInactive, res, true);
            return res.Count > 0 ? res[0] : null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> res = new List<T>();
            GetComponentsInChildren(includeInactive, res);
            return res.ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            List<Component> res = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, res, false);
            foreach (Component c in res) results.Add((T)(object)c);
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> res, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in components)
            {
                if (c.destroyed || !type.IsInstanceOfType(c)) continue;
                res.Add(c);
                if (firstOnly) return;
            }
            foreach (Transform child in tr.children)
            {
                child.gameObject.CollectInChildren(type, includeInactive, res, firstOnly);
                if (firstOnly && res.Count > 0) return;
            }
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = tr; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = SendHere(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal bool SendHere(string methodName, object value)
        {
            if (destroyed || !activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                received |= EngineHost.SendTo(mb, methodName, value);
            }
            return received;
        }

        // ---- finding ----

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in EngineHost.SceneObjects())
                    if (go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool rootOnly = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = path.Substring(0, slash);
            string rest = path.Substring(slash + 1);
            foreach (GameObject go in EngineHost.SceneObjects())
            {
                if (go.name != first || (rootOnly && go.transform.parent != null)) continue;
                Transform t = go.transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        // ---- destruction ----

        internal override void DestroyNow()
        {
            if (destroyed) return;
            EngineHost.DestroyGameObject(this);
        }
    }
}
