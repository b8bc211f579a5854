/*
 * Builds relative resource paths by prefixing folder names; for example, GetMapUrl("12") gives
 * "scene/12". The constants hold the UIRoot object's name and a texture folder. GetTextureUrl
 * picks its folder from DebugConsts.LanguageVersion: 2 selects the Traditional folder and every
 * other value selects the Simple folder.
 */
using UnityEngine;
using LuaInterface;

public class UrlHelp {
    public const string uiRoot = "UIRoot";

    public const string TextureUrl = "UI/Texture/Dynamic/";

    public static string GetMapUrl(string mapId)
    {
        return "scene/" + mapId;
    }

    public static string GetConfigUrl(string name)
    {
        return "config/" + name;
    }

    public static string GetViewUrl(string name)
    {
        return "view/" + name;
    }

    public static string GetXMLUrl(string name)
    {
        return "XML/" + name;
    }

    public static string GetMapDataUrl(string name)
    {
        return "XML/mapdata/" + name;
    }

    public static string GetAtlasUrl(string name)
    {
        return "UI/Atlas/" + name;
    }

    public static string GetTextureUrl(string name)
    {
        // Version 3 and all other values other than 2 return the same Simple path.
        if (DebugConsts.LanguageVersion == 2)
        {
            return "UI/Traditional/Texture/Dynamic/" + name;
        }
        else if (DebugConsts.LanguageVersion == 3)
        {
            return "UI/Simple/Texture/Dynamic/" + name;
        }
        else
        {
            return "UI/Simple/Texture/Dynamic/" + name;
        }
    }
}
