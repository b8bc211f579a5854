/// <summary>
/// Switches of the boot. Engine.ReadConfig sets the first four from config.txt on the device.
/// </summary>
public static class DebugConsts
{
    public static bool HotFix = false;
    public static bool PrintLog = true;
    public static int LanguageVersion = 1;
    public static string StaServerUrl = string.Empty;
    public static bool isUseStaServer = true;
    public static bool LuaBundle = false;

    /// <summary>
    /// The update server is the one the static server's config.json names.
    /// </summary>
    public static string UpdateUrl
    {
        get { return ServerCfg.intranetUpdateUrl; }
    }
}
