// Engine stand-in (plain stand-in for Unity): UnityEngine.Debug: writes to the console and raises Application.logMessageReceived;
// DrawLine is recorded (drawnLines, cleared by EngineHost.Reset), not drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        /// <summary>
        /// Always true; Unity gives true only in the editor and development builds.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// Context is ignored; Unity uses it to highlight the object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }

        public static void LogException(Exception exception) { LogException(exception, null); }

        public static void LogException(Exception exception, Object context)
        {
            string text = exception.GetType().Name + ": " + exception.Message;
            Console.WriteLine("[Exception] " + text + Environment.NewLine + exception.StackTrace);
            Application.RaiseLog(text, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : "[" + type + "] ";
            Console.WriteLine(prefix + text);
            Application.RaiseLog(text, "", type);
        }

        public static readonly List<(Vector3 start, Vector3 end, Color color)> drawnLines = new List<(Vector3 start, Vector3 end, Color color)>();

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { drawnLines.Add((start, end, color)); }
        /// <summary>
        /// Does nothing; Unity draws this ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
        public static void Break() { }
    }
}
