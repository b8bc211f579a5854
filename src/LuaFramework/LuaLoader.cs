using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// tolua's loader of Lua files, written for the replacement: with beZip the Lua files come from the
    /// Lua bundles added with AddBundle, each file a TextAsset named by its path under the Lua folder
    /// with ".lua" (e.g. "main.lua", "common/define.lua"; names match case-insensitively).
    /// </summary>
    public class LuaLoader : LuaFileUtils
    {
        private List<AssetBundle> bundles = new List<AssetBundle>();

        public void AddBundle(string bundlePath)
        {
            AssetBundle bundle = AssetBundle.LoadFromFile(bundlePath);
            if (bundle != null)
            {
                bundles.Add(bundle);
            }
        }

        protected override byte[] ReadBundleFile(string fileName)
        {
            foreach (AssetBundle bundle in bundles)
            {
                TextAsset text = bundle.LoadAsset<TextAsset>(fileName + ".lua");
                if (text != null)
                {
                    return text.bytes;
                }
            }
            return null;
        }
    }
}
