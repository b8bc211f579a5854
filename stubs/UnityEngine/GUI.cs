// Engine stand-in (plain stand-in for Unity): Event (Event.current for OnGUI, set by EngineHost.Step from Input), GUI and
// GUILayout (nothing is drawn or recorded: buttons answer false, text fields return their text).
namespace UnityEngine
{
    public sealed class Event
    {
        public static Event current { get; set; }

        internal Event(bool isKey, KeyCode keyCode)
        {
            this.isKey = isKey;
            this.keyCode = keyCode;
        }

        public bool isKey { get; private set; }
        public KeyCode keyCode { get; private set; }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
        public static string TextField(Rect position, string text) { return text; }
        public static void Label(Rect position, string text) { }
    }

    public static class GUILayout
    {
        public static void Box(string text, params GUILayoutOption[] options) { }
    }

    public sealed class GUILayoutOption { }
}
