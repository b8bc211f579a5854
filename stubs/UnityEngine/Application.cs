// Engine stand-in (plain stand-in for Unity): Application: platform and paths set by the host; Quit, OpenURL and
// CaptureScreenshot are recorded (quitCalled, openedURLs, capturedScreenshots), not done; logMessageReceived gets every log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static readonly string defaultRoot = Path.Combine(Path.GetTempPath(), "unity-standin");

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
        public static string dataPath { get; set; } = Path.Combine(defaultRoot, "Data");
        public static string streamingAssetsPath { get; set; } = Path.Combine(defaultRoot, "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(defaultRoot, "Persistent");
        public static string temporaryCachePath { get; set; } = Path.Combine(defaultRoot, "Cache");

        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        public static bool quitCalled;
        public static List<string> openedURLs = new List<string>();
        public static List<string> capturedScreenshots = new List<string>();

        public static event LogCallback logMessageReceived;

        public static void Quit() { quitCalled = true; }

        public static void OpenURL(string url) { openedURLs.Add(url); }

        public static void CaptureScreenshot(string filename) { capturedScreenshots.Add(filename); }

        internal static void ResetRecords()
        {
            quitCalled = false;
            openedURLs.Clear();
            capturedScreenshots.Clear();
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb == null) return;
            try { cb(condition, stackTrace, type); }
            catch (Exception e) { Console.Error.WriteLine("Exception in a log handler: " + e); }
        }
    }
}
