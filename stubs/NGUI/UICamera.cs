// NGUI replacement: UICamera's state that scripts read (isOverUI, the hovered object, the UI cameras) and its delegate types; the host or tests send the input messages.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public delegate bool GetKeyStateFunc(KeyCode key);
    public delegate float GetAxisFunc(string name);
    public delegate bool GetAnyKeyFunc();
    public delegate void OnScreenResize();
    public delegate void OnCustomInput();
    public delegate void OnSchemeChange();
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
    public delegate void MoveDelegate(Vector2 delta);
    public delegate int GetTouchCountCallback();
    public delegate Touch GetTouchCallback(int index);

    public class Touch { }

    public static readonly List<UICamera> list = new List<UICamera>();

    // Whether the pointer is over a UI element; the host or tests set it.
    public static bool isOverUI { get; set; }

    // The object under the pointer (where a dragged item is dropped); the host or tests set it.
    public static GameObject hoveredObject;

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}
