using UnityEngine;

/// <summary>
/// Paths of the game's folders, each ending in "/".
/// </summary>
public static class GameConsts
{
    public static string osDir = "android";

    public static string StreamingAssetsPath
    {
        get { return Application.streamingAssetsPath + "/"; }
    }

    /// <summary>
    /// The streaming folder as a URL for WWW.
    /// </summary>
    public static string StreamingAssetsUrl
    {
        get { return "file://" + StreamingAssetsPath; }
    }

    public static string PersistentDataPath
    {
        get { return Application.persistentDataPath + "/"; }
    }
}
