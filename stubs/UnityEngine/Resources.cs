// Engine stand-in (plain stand-in for Unity): Resources: FindObjectsOfTypeAll (scene objects, inactive ones and loaded
// prefabs included), UnloadAsset (assets reload on use in Unity, so the object stays usable: only recorded in
// unloadedAssets, cleared by EngineHost.Reset), UnloadUnusedAssets (a finished operation).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            List<T> res = new List<T>();
            foreach (GameObject go in EngineHost.allGameObjects.ToArray())
            {
                if (go.destroyed) continue;
                if (go is T) res.Add(go as T);
                foreach (Component c in go.components)
                    if (!c.destroyed && c is T) res.Add(c as T);
            }
            return res.ToArray();
        }

        public static readonly List<Object> unloadedAssets = new List<Object>();

        public static void UnloadAsset(Object assetToUnload) { unloadedAssets.Add(assetToUnload); }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(true); }
    }
}
