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

    /// <summary>
    /// How a move report reaches the server: Free for joystick steps, Fix for a whole path.
    /// </summary>
    public enum MoveType
    {
        Free = 1,
        Fix = 2
    }

    /// <summary>
    /// The route of the move reports MeMoveControl notifies the server of.
    /// </summary>
    public const string sendMove = "scene.sceneHandler.move";
}
