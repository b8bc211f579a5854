using LuaInterface;
using UnityEngine;

/// <summary>
/// 框架常量， Lua纯逻辑中的常量在框架代码中要越界访问lua常量时使用。
/// </summary>
public static class LuaConst
{
    /// <summary>
    /// lua逻辑代码目录
    /// </summary>
    public static string luaDir = Application.dataPath + "/Scripts/com/LuaFramework/Lua";
    /// <summary>
    /// tolua lua文件目录
    /// </summary>
    public static string toluaDir = Application.dataPath + "/Scripts/com/LuaFramework/ToLua/Lua";
    /// <summary>
    /// This must stay above luaResDir, because static initializers run in text order. Below it,
    /// this segment of luaResDir would come out empty.
    /// </summary>
    public static string osDir = GameConsts.osDir;
    /// <summary>
    /// 手机运行时可热更新的lua文件存放根目录
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    /// <summary>
    /// This is built from luaResDir, so it must stay below it. With osDir "X" it is
    /// persistentDataPath + "/X/Lua/mobdebug/".
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";

    /// <summary>
    /// 是否打开luasocket 如果注释掉UTILS_LIB, 则这里必须设置成false
    /// </summary>
    public static bool openLuaSocket = true;

    /// <summary>
    /// 是否使用Lua调试器
    /// </summary>
    public static bool openLuaDebugger = false;
}
