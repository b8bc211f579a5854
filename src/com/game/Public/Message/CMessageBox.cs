using UnityEngine;

namespace com.game.Public.Message
{
    /// <summary>
    /// The message box of editor and test builds (SceneDayAndNight under UNITY_EDITOR or
    /// COMMON_TEST); it has no window here and writes the message to the log.
    /// </summary>
    public static class CMessageBox
    {
        public static void Show(string message)
        {
            Debug.LogWarning(message);
        }
    }
}
