/*
 * Puts two gates in front of Debug's logging, the static active switch and Engine.IS_DEBUG, plus
 * an optional tag filter read from Engine.instance.LogTagFilter. A message that passes still goes
 * through Debug's own PrintLog check.
 */
using System;

public class LogUtils
{
    private static bool active = true;
    public static void Log(object message, string tag = "")
    {
        if (active && TagFilter(tag, ref message))
        {
            Debug.Log(message);
        }
    }

    public static void LogWarning(object message, string tag = "")
    {
        if (active && TagFilter(tag, ref message))
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogError(object message, string tag = "")
    {
        if (active && TagFilter(tag, ref message))
        {
            Debug.LogError(message);
        }
    }

    /// <summary>
    /// With a non-empty filter the tag must occur as a substring of it, and the message becomes tag
    /// + ":" + message, so LogUtilsTag.Load gives "[Load] :text". An empty tag always passes
    /// because IndexOf("") returns 0. With no filter or no Engine instance the message passes
    /// unchanged.
    /// </summary>
    private static bool TagFilter(string tag, ref object message)
    {
        if (active)
        {
            if (!Engine.IS_DEBUG)
            {
                return false;
            }
            if (Engine.instance != null && !string.IsNullOrEmpty(Engine.instance.LogTagFilter))
            {
                if (Engine.instance.LogTagFilter.IndexOf(tag) == -1)
                    return false;
                message = tag + ":" + message;
            }
            return true;
        }
        return false;
    }
}

public class LogUtilsTag
{
    public static string Load = "[Load] ";
    public static string Net = "[Net] ";
}
