// NGUI replacement: the game's drag and drop item: starts on a drag (after a hold, or along an axis, if restricted), follows the drag (or a clone of it does), is dropped on the object under the pointer and reports each step to Lua.
using System.Collections.Generic;
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction { None, Horizontal, Vertical, PressAndHold }

    public static List<UIDragDropItem> draggedItems = new List<UIDragDropItem>();

    public string arg;
    public string DragEndEvtKey;
    public string DragReleaseEvtKey;
    public string DragStartEvtKey;
    public string DragCloneStartOriginalEvtKey;
    public string DraggingEvtKey;
    public Transform root;
    public bool startMove;
    public Vector3 scaleVec;
    public bool isExchange;
    public int fromIndex;
    public int toIndex;
    public float pressAndHoldDelay = 1f;
    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag;
    public bool interactable = true;

    bool mPressed;
    float mHeld;
    bool mCanStart;
    bool mDragging;
    bool mIsClone;
    UIDragDropItem mClone;
    Transform mParent;
    Vector3 mPosition;
    Vector3 mScale;

    void Update()
    {
        if (mPressed) mHeld += Time.unscaledDeltaTime;
    }

    void OnPress(bool pressed)
    {
        mPressed = pressed;
        mHeld = 0f;
    }

    void OnDragStart()
    {
        mCanStart = interactable && enabled && (restriction != Restriction.PressAndHold || (mPressed && mHeld >= pressAndHoldDelay));
    }

    // The first move decides whether an axis-restricted item starts; later moves drag it.
    void OnDrag(Vector2 delta)
    {
        if (mCanStart)
        {
            mCanStart = false;
            bool horizontal = Mathf.Abs(delta.x) >= Mathf.Abs(delta.y);
            if ((restriction != Restriction.Horizontal || horizontal) && (restriction != Restriction.Vertical || !horizontal)) StartDragging();
        }
        if (mClone != null) mClone.OnDragDropMove(delta);
        else if (mDragging) OnDragDropMove(delta);
    }

    void OnDragEnd()
    {
        mCanStart = false;
        StopDragging(UICamera.hoveredObject);
    }

    public void StartDragging()
    {
        if (!interactable || mDragging || mClone != null) return;
        if (cloneOnDrag)
        {
            GameObject copy = Instantiate(gameObject);
            copy.transform.parent = transform.parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            mClone = copy.GetComponent<UIDragDropItem>();
            mClone.cloneOnDrag = false;
            mClone.mIsClone = true;
            UILuaEvent.Send(DragCloneStartOriginalEvtKey, arg, gameObject);
            mClone.OnDragDropStart();
        }
        else OnDragDropStart();
    }

    public void StopDragging(GameObject go)
    {
        if (mClone != null)
        {
            UIDragDropItem clone = mClone;
            mClone = null;
            clone.StopDragging(go);
        }
        else if (mDragging)
        {
            mDragging = false;
            OnDragDropRelease(go);
        }
    }

    // Moves under root (if set) at scaleVec (if set) until released.
    protected virtual void OnDragDropStart()
    {
        if (!draggedItems.Contains(this)) draggedItems.Add(this);
        mDragging = true;
        startMove = true;
        mParent = transform.parent;
        mPosition = transform.localPosition;
        mScale = transform.localScale;
        if (root != null) transform.parent = root;
        if (scaleVec != Vector3.zero) transform.localScale = scaleVec;
        UILuaEvent.Send(DragStartEvtKey, arg, gameObject);
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
        UILuaEvent.Send(DraggingEvtKey, arg, gameObject);
    }

    // The surface gets OnDrop with the item; a clone is then destroyed, the item itself goes
    // back to its parent, place and scale.
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        draggedItems.Remove(this);
        if (surface != null) surface.SendMessage("OnDrop", gameObject, SendMessageOptions.DontRequireReceiver);
        UILuaEvent.Send(DragReleaseEvtKey, arg, gameObject, null, surface);
        if (mIsClone) Destroy(gameObject);
        else
        {
            transform.parent = mParent;
            transform.localPosition = mPosition;
            transform.localScale = mScale;
        }
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd()
    {
        startMove = false;
        UILuaEvent.Send(DragEndEvtKey, arg, gameObject);
    }

    void OnDisable() { StopDragging(null); }
}
