// NGUI replacement: the scroll view: dragging moves its content (the panel's clip offset follows) and tells its drag listeners.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;

    bool mPressed;
    bool mDragging;

    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (pressed || !mDragging) return;
        mDragging = false;
        if (onDragFinished != null) onDragFinished();
    }

    public void Drag(Vector2 delta)
    {
        if (!mPressed) return;
        if (!mDragging)
        {
            mDragging = true;
            if (onDragStarted != null) onDragStarted();
        }
        MoveRelative(delta);
    }

    public void OnPan(Vector2 delta) { MoveRelative(delta); }

    // Moves the content by delta along the allowed axes; the panel's clip offset moves back by as much.
    void MoveRelative(Vector2 delta)
    {
        if (movement == Movement.Horizontal) delta.y = 0f;
        else if (movement == Movement.Vertical) delta.x = 0f;
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset -= delta;
    }
}
