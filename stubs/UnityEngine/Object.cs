// Engine stand-in (plain stand-in for Unity): the base of every engine object: names, ids, "fake null", Destroy and Instantiate.
//
// Instantiate(GameObject or Component) copies the whole hierarchy: game objects (name + "(Clone)" on the root, tag, layer,
// active state, local transform) and every component with its field values. Fields copied: every instance field of the
// component's own classes (not [NonSerialized], not readonly) of a kind Unity keeps: primitives, strings, enums, structs,
// engine objects, arrays and List<T> of these, and [Serializable] classes (copied deeply). Delegates, dictionaries and other
// classes keep what the new component's constructor gave them. References to objects inside the copied hierarchy point
// to the copies. Behaviour.enabled is copied. The copies are in the active scene and get Awake/OnEnable at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        int instanceId = nextId++;
        string objName = "";
        internal bool destroyed;
        internal bool destroyQueued;

        public string name
        {
            get { return NameGet(); }
            set { NameSet(value); }
        }

        internal virtual string NameGet() { return objName; }
        internal virtual void NameSet(string value) { objName = value; }

        public int GetInstanceID() { return instanceId; }

        public override int GetHashCode() { return instanceId; }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return this == o;
        }

        public override string ToString()
        {
            return destroyed ? "null" : name + " (" + GetType().FullName + ")";
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        // ---- destruction ----

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.QueueDestroy(obj, t);
        }

        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            // allowDestroyingAssets is ignored here, so any object is destroyed. Unity refuses to
            // destroy an asset unless it is true and logs an error instead.
            obj.DestroyNow();
        }

        /// <summary>Runs the object's destruction now (messages, detaching); the base only marks it destroyed.</summary>
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            go.transform.root.gameObject.scene = SceneManagement.SceneManager.dontDestroyScene;
        }

        // ---- finding ----

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineHost.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                {
                    if (!type.IsInstanceOfType(c)) continue;
                    Behaviour b = c as Behaviour;
                    if (b != null && !b.enabled) continue;
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] res = new T[all.Length];
            for (int i = 0; i < all.Length; i++) res[i] = (T)all[i];
            return res;
        }

        // ---- instantiation ----

        public static Object Instantiate(Object original)
        {
            return InstantiateInto(original, null, false);
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        static Object InstantiateInto(Object original, Transform parent, bool worldStays, bool place = false,
            Vector3 position = default(Vector3), Quaternion rotation = default(Quaternion))
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
            {
                Component sc = kv.Key as Component;
                if (sc != null && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
            }
            if (parent != null) root.transform.SetParentNoActivate(parent, worldStays);
            if (place)
            {
                root.transform.position = position;
                root.transform.rotation = rotation;
            }
            EngineHost.AttachToScene(root);
            return map[original];
        }

        /// <summary>Copies a non-GameObject object (materials, textures...): a member-wise copy with its own id.</summary>
        internal virtual Object CloneObject()
        {
            Object o = (Object)MemberwiseClone();
            o.instanceId = nextId++;
            o.destroyed = false;
            o.destroyQueued = false;
            return o;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.activeSelfField = src.activeSelf;
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.CopyLocal(src.transform);
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component nc = dst.CreateComponent(c.GetType());
                Behaviour sb = c as Behaviour;
                if (sb != null) ((Behaviour)nc).enabledField = sb.enabledField;
                map[c] = nc;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.AttachChild(dst.transform);
            }
            return dst;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Copyable(f)) continue;
                    object v;
                    if (CopyValue(f.GetValue(src), f.FieldType, map, 0, out v)) f.SetValue(dst, v);
                }
            }
        }

        static bool Copyable(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized;
        }

        static bool CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = null;
            // Past eight levels of nesting a value is not copied, and the field keeps what the new
            // component's constructor gave it. Unity's serializer goes ten levels deep.
            if (depth > 8) return false;
            if (typeof(Delegate).IsAssignableFrom(declared)) return false;
            // A null field whose type is a [Serializable] class stays null on the copy. Unity's
            // serializer gives such a field a new default instance instead.
            if (v == null) return !declared.IsValueType && Keepable(declared);
            Type t = v.GetType();
            if (v is Object)
            {
                Object mapped;
                result = map.TryGetValue((Object)v, out mapped) ? mapped : v;
                return true;
            }
            if (t.IsPrimitive || t.IsEnum || v is string || t == typeof(decimal)) { result = v; return true; }
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                Array a = (Array)v;
                Array na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object ev;
                    if (!CopyValue(a.GetValue(i), et, map, depth + 1, out ev)) return false;
                    na.SetValue(ev, i);
                }
                result = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                IList nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v)
                {
                    object ev;
                    if (!CopyValue(e, et, map, depth + 1, out ev)) return false;
                    nl.Add(ev);
                }
                result = nl;
                return true;
            }
            // Any struct is copied as one value, so engine objects held in a struct's fields keep
            // pointing at the originals rather than the copies. Unity's Instantiate also redirects
            // references inside a serializable struct.
            if (t.IsValueType) { result = v; return true; }
            if (t.IsSerializable && !typeof(IDictionary).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t))
            {
                // The copy takes the value's runtime type, so a derived instance stays derived.
                // Unity's default serializer stores such a field by its declared type and gives
                // back the base type.
                object n;
                try { n = Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
                for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                {
                    foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!Copyable(f)) continue;
                        object fv;
                        if (CopyValue(f.GetValue(v), f.FieldType, map, depth + 1, out fv)) f.SetValue(n, fv);
                    }
                }
                result = n;
                return true;
            }
            return false;
        }

        static bool Keepable(Type t)
        {
            return typeof(Object).IsAssignableFrom(t) || t == typeof(string) || t.IsArray
                || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                || (t.IsSerializable && !typeof(IDictionary).IsAssignableFrom(t));
        }
    }
}
