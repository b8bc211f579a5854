// NGUI replacement: passes presses and drags on an item to its scroll view; the game's version keeps where the content was at press and release and calls a Lua function when a drag ends.
using LuaInterface;
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
    public LuaFunction onDragFinishCallback;

    Vector3 mStartPos;
    Vector3 mLastPos;
    bool mDragged;

    public Vector3 MStartPos { get { return mStartPos; } }
    public Vector3 MLastPos { get { return mLastPos; } }

    void Start()
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    void OnPress(bool pressed)
    {
        if (scrollView == null) return;
        if (pressed)
        {
            mStartPos = mLastPos = scrollView.transform.localPosition;
            mDragged = false;
        }
        scrollView.Press(pressed);
        if (pressed || !mDragged) return;
        mLastPos = scrollView.transform.localPosition;
        mDragged = false;
        if (onDragFinishCallback != null) onDragFinishCallback.Call();
    }

    void OnDrag(Vector2 delta)
    {
        if (scrollView == null) return;
        mDragged = true;
        scrollView.Drag(delta);
    }

    public void OnPan(Vector2 delta)
    {
        if (scrollView != null) scrollView.OnPan(delta);
    }
}
