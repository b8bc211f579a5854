namespace LuaFramework
{
    /// <summary>
    /// The UI layers a panel is made in: PanelManager.GetParent gives each its container.
    /// </summary>
    public enum Layout
    {
        FLOAT,
        MAIN,
        UI,
        ALERT,
        LOADING,
        AQUIRE,
        NewGUILD,
    }
}
