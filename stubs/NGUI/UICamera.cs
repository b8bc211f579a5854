// NGUI replacement: UICamera's state that scripts read (isOverUI and the hovered object, found by ray casts, the UI cameras) and its delegate types; the host or tests send the input messages.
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

    // Whether the pointer is over a UI element.
    public static bool isOverUI { get { return hoveredObject != null; } }

    // The object under the pointer (the first touch, else the mouse): the first collider a UI camera's ray hits on the
    // camera's layers.
    public static GameObject hoveredObject
    {
        get
        {
            Vector3 pointer = Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
            foreach (UICamera c in list)
            {
                Camera cam = c.GetComponent<Camera>();
                RaycastHit hit;
                if (Physics.Raycast(cam.ScreenPointToRay(pointer), out hit, cam.farClipPlane - cam.nearClipPlane, cam.cullingMask)) return hit.collider.gameObject;
            }
            return null;
        }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}
