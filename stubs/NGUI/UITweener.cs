// NGUI replacement: the tweens' base: delay, duration, play styles, easing, sampling and finish callbacks (the game's version also tells Lua when the delay and the tween end), advanced each Update.
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;
using LuaInterface;

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public LuaTable luaTbl;
    public string arg;
    public string evtKey;
    public string DelayEnd_evtKey;
    public string DelayEnd_arg;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public bool steeperCurves;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    bool mStarted;
    float mDelayLeft;
    float mFactor;
    int mSign = 1;

    public float amountPerDelta { get { return (duration > 0f ? 1f / duration : 1000f) * mSign; } }

    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    public Direction direction { get { return mSign < 0 ? Direction.Reverse : Direction.Forward; } }

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f) return;
            delta = -mDelayLeft;
            mDelayLeft = 0f;
            UILuaEvent.Send(DelayEnd_evtKey, DelayEnd_arg, gameObject, luaTbl);
        }
        mFactor += duration > 0f ? amountPerDelta * delta : mSign;
        if (style == Style.Loop)
        {
            // Here Loop also wraps a factor below 0, so a reversed loop repeats; NGUI wraps only a
            // factor above 1.
            if (mFactor > 1f || mFactor < 0f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mSign = -1;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mSign = 1;
            }
        }
        if (style == Style.Once && (mSign > 0 ? mFactor >= 1f : mFactor <= 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current != this)
            {
                UITweener before = current;
                current = this;
                EventDelegate.Execute(onFinished);
                if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                    eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
                UILuaEvent.Send(evtKey, arg, gameObject, luaTbl);
                current = before;
            }
        }
        else Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del) { onFinished.Remove(del); }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn:
                val = 1f - Mathf.Cos(0.5f * Mathf.PI * val);
                if (steeperCurves) val *= val;
                break;
            case Method.EaseOut:
                val = Mathf.Sin(0.5f * Mathf.PI * val);
                if (steeperCurves) val = 1f - (1f - val) * (1f - val);
                break;
            case Method.EaseInOut:
                val -= Mathf.Sin(2f * Mathf.PI * val) / (2f * Mathf.PI);
                if (steeperCurves)
                {
                    float d = val * 2f - 1f, s = Mathf.Sign(d);
                    d = 1f - Mathf.Abs(d);
                    val = s * (1f - d * d) * 0.5f + 0.5f;
                }
                break;
            case Method.BounceIn:
                // BounceIn here is 1 - Bounce(1 - v), which is NGUI's BounceOut; NGUI's BounceIn
                // is Bounce(v), so the two methods play opposite to NGUI's.
                val = 1f - Bounce(1f - val);
                break;
            case Method.BounceOut:
                val = Bounce(val);
                break;
        }
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    // A ball dropped from 1 to 0 that bounces three times on its way to rest.
    static float Bounce(float v)
    {
        const float k = 7.5625f, w = 2.75f;
        if (v < 1f / w) return k * v * v;
        if (v < 2f / w) { v -= 1.5f / w; return k * v * v + 0.75f; }
        if (v < 2.5f / w) { v -= 2.25f / w; return k * v * v + 0.9375f; }
        v -= 2.625f / w;
        return k * v * v + 0.984375f;
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    // Sets the direction and enables the tween; a tween that was stopped waits its delay again.
    public void Play(bool forward)
    {
        mSign = forward ? 1 : -1;
        // NGUI's Play also samples the tween at once by calling Update; here the first change
        // waits for the next frame's Update.
        if (!enabled)
        {
            mStarted = false;
            enabled = true;
        }
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mSign < 0 ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Toggle()
    {
        mSign = mFactor > 0f ? -mSign : 1;
        enabled = true;
    }

    public virtual void SetStartToCurrentValue() { }
    public virtual void SetEndToCurrentValue() { }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        // NGUI's Begin also clears onFinished, eventReceiver and callWhenFinished; here they are
        // kept, so callbacks from an earlier run fire again when this one ends.
        T comp = NGUITools.AddMissingComponent<T>(go);
        comp.mStarted = false;
        comp.mFactor = 0f;
        comp.mSign = 1;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }
}
