// tolua replacement (on KeraLua's native Lua 5.4): finds Lua files in the search paths, or in Lua bundles when beZip (see LuaLoader).
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; protected set; }

        public bool beZip = false;
        protected readonly List<string> searchPaths = new List<string>();

        public LuaFileUtils()
        {
            Instance = this;
        }

        public void AddSearchPath(string path)
        {
            path = path.Replace('\\', '/').TrimEnd('/');
            if (!searchPaths.Contains(path)) searchPaths.Add(path);
        }

        // fileName without ".lua", with '/' between folders; null when no file has it.
        public virtual byte[] ReadFile(string fileName)
        {
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            foreach (string dir in searchPaths)
            {
                string path = dir + "/" + fileName + ".lua";
                if (File.Exists(path)) return File.ReadAllBytes(path);
            }
            return beZip ? ReadBundleFile(fileName) : null;
        }

        protected virtual byte[] ReadBundleFile(string fileName)
        {
            return null;
        }
    }
}
