// Engine stand-in (plain stand-in for Unity): Event (Event.current for OnGUI, set by EngineHost.Step from Input), GUI and
// GUILayout (nothing is drawn: a button answers true when the left mouse button is released over it, text fields return
// their text, the last Box's text is kept for the host).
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
        // GUI space has y from the top of the screen, Input's mouse position from the bottom.
        public static bool Button(Rect position, string text)
        {
            Vector3 mouse = Input.mousePosition;
            return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }
        public static string TextField(Rect position, string text) { return text; }
    }

    public static class GUILayout
    {
        public static string lastBoxText { get; private set; }

        public static void Box(string text, params GUILayoutOption[] options) { lastBoxText = text; }
    }

    public sealed class GUILayoutOption { }
}
