// NGUI replacement: the progress bar and slider: a 0..1 value with steps, change callbacks, smooth moves, dragging along the bar and the thumb's place.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour { }

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public string arg;
    public string evtKey;

    public OnDragFinished onDragFinished;
    public Transform thumb;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public float smoothSpeed = 1f;
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public FillDirection fillDirection = FillDirection.LeftToRight;

    float mValue = 1f;
    bool mSmoothing;
    float mTarget;
    Action mFinish;
    bool mDragged;

    public Transform cachedTransform { get { return transform; } }
    public Camera cachedCamera { get { return NGUITools.FindCameraForLayer(gameObject.layer); } }

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set { Set(value); }
    }

    public float alpha
    {
        get
        {
            if (foregroundWidget != null) return foregroundWidget.alpha;
            return backgroundWidget != null ? backgroundWidget.alpha : 1f;
        }
        set
        {
            if (foregroundWidget != null) foregroundWidget.alpha = value;
            if (backgroundWidget != null) backgroundWidget.alpha = value;
            UIWidget tw = thumb != null ? thumb.GetComponent<UIWidget>() : null;
            if (tw != null) tw.alpha = value;
        }
    }

    bool isHorizontal { get { return fillDirection == FillDirection.LeftToRight || fillDirection == FillDirection.RightToLeft; } }
    bool isInverted { get { return fillDirection == FillDirection.RightToLeft || fillDirection == FillDirection.TopToBottom; } }

    void Set(float val)
    {
        val = Mathf.Clamp01(val);
        if (mValue == val) return;
        float before = value;
        mValue = val;
        // NGUI runs onChange only while the bar is active; here it runs regardless.
        if (before != value)
        {
            UIProgressBar prev = current;
            current = this;
            EventDelegate.Execute(onChange);
            UILuaEvent.Send(evtKey, arg, gameObject);
            current = prev;
        }
        ForceUpdate();
    }

    void Start() { ForceUpdate(); }

    void Update()
    {
        if (!mSmoothing) return;
        float step = smoothSpeed * Time.deltaTime;
        float next = Mathf.Abs(mTarget - mValue) <= step ? mTarget : mValue + Mathf.Sign(mTarget - mValue) * step;
        Set(next);
        if (next == mTarget)
        {
            mSmoothing = false;
            Action finish = mFinish;
            mFinish = null;
            if (finish != null) finish();
        }
    }

    // Moves the value toward val at smoothSpeed per second.
    public void SetValueSmooth(float val) { SetValueSmooth2(val, null); }

    public void SetValueSmooth2(float val, Action finish)
    {
        mTarget = Mathf.Clamp01(val);
        mFinish = finish;
        mSmoothing = true;
    }

    public void SetValueNoSmooth(float val)
    {
        mSmoothing = false;
        mFinish = null;
        value = val;
    }

    // Places the thumb at the value's point along the foreground (or background) widget.
    public void ForceUpdate()
    {
        // Only the thumb moves here; NGUI's ForceUpdate also fills or resizes the foreground
        // widget to match the value.
        UIWidget w = foregroundWidget != null ? foregroundWidget : backgroundWidget;
        if (thumb == null || w == null) return;
        float v = isInverted ? 1f - value : value;
        Vector3 local = isHorizontal ? new Vector3((v - 0.5f) * w.width, 0f, 0f) : new Vector3(0f, (v - 0.5f) * w.height, 0f);
        thumb.position = w.transform.TransformPoint(local);
    }

    // A keyboard or controller push along the bar: one step (or an eighth) at a time.
    public void OnPan(Vector2 delta)
    {
        if (!enabled) return;
        float d = isHorizontal ? delta.x : delta.y;
        if (d == 0f) return;
        if (isInverted) d = -d;
        // NGUI's OnPan adds the delta itself to the value; here each push moves a fixed step,
        // whatever the delta's size.
        float step = numberOfSteps > 1 ? 1f / (numberOfSteps - 1) : 0.125f;
        value = mValue + (d > 0f ? step : -step);
    }

    // Dragging on the bar moves the value by the drag's share of the bar's length.
    void OnDrag(Vector2 delta)
    {
        // NGUI's UISlider sets the value from where the pointer is on the bar, even on a bare
        // press; here only drags move it, by their length.
        UIWidget w = backgroundWidget != null ? backgroundWidget : foregroundWidget;
        if (!enabled || w == null) return;
        float length = isHorizontal ? w.width : w.height;
        if (length <= 0f) return;
        float d = (isHorizontal ? delta.x : delta.y) / length;
        mSmoothing = false;
        mDragged = true;
        value = mValue + (isInverted ? -d : d);
    }

    void OnPress(bool pressed)
    {
        if (pressed || !mDragged) return;
        mDragged = false;
        if (onDragFinished != null) onDragFinished();
    }
}

public class UISlider : UIProgressBar { }
