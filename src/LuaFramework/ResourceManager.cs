namespace LuaFramework {
    /// <summary>
    /// 旧版的资源加载，现在 com.engine.massload 已取代此相关逻辑
    /// </summary>
    public class ResourceManager : Manager {
    }
}
