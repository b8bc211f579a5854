// Engine stand-in (plain stand-in for Unity): Input: the host or a test sets it between frames through these host methods:
//   Input.SetMousePosition(Vector3)     the pointer position (screen pixels)
//   Input.SetMouseButton(int, bool)     press (true) or release (false) a mouse button
//   Input.SetKey(KeyCode, bool)         press or release a key
//   Input.SetAxis(string, float)        the value GetAxis answers for that axis (0 when never set)
//   Input.SetTouches(params Touch[])    the touches of the coming frames (none: no arguments)
// A press or release shows in GetMouseButtonDown/Up, GetKeyDown and anyKeyDown during the next frame only
// (EngineHost.Step clears them at the end of the frame); held states stay until released. EngineHost.Reset clears all.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly List<KeyCode> downOrder = new List<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Touch[] currentTouches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }

        public static void SetMousePosition(Vector3 position) { mousePosition = position; }

        public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) { down.Add(key); downOrder.Add(key); }
            else if (!pressed && held.Remove(key)) up.Add(key);
        }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static void SetTouches(params Touch[] touches) { currentTouches = touches ?? new Touch[0]; }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            downOrder.Clear();
        }

        internal static void ResetState()
        {
            held.Clear();
            EndFrame();
            axes.Clear();
            currentTouches = new Touch[0];
            mousePosition = Vector3.zero;
        }

        /// <summary>The event OnGUI sees this frame: the first key that went down (not a mouse button), else a non-key event.</summary>
        internal static Event MakeGuiEvent()
        {
            foreach (KeyCode k in downOrder)
                if (k < KeyCode.Mouse0) return new Event(true, k);
            return new Event(false, KeyCode.None);
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }
        public static bool anyKeyDown { get { return down.Count > 0; } }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        public static int touchCount { get { return currentTouches.Length; } }
        public static Touch GetTouch(int index) { return currentTouches[index]; }
    }
}
