// NGUI replacement: the tweens of alpha, scale, position, rotation and color.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect mRect;
    float mAlpha = 1f;

    public float value
    {
        get
        {
            if (mRect == null) mRect = GetComponent<UIRect>();
            // Without a UIRect, the alpha lives only in mAlpha in this stub, while NGUI's
            // TweenAlpha also drives a SpriteRenderer or the renderer's material.
            return mRect != null ? mRect.alpha : mAlpha;
        }
        set
        {
            if (mRect == null) mRect = GetComponent<UIRect>();
            mAlpha = value;
            if (mRect != null) mRect.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        // This stub always lerps Euler angles, while NGUI's TweenRotation can slerp quaternions
        // instead when its quaternionLerp flag is set.
        value = Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }
    public override void SetStartToCurrentValue() { from = value.eulerAngles; }
    public override void SetEndToCurrentValue() { to = value.eulerAngles; }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget mWidget;
    Color mColor = Color.white;

    public Color value
    {
        get
        {
            if (mWidget == null) mWidget = GetComponent<UIWidget>();
            return mWidget != null ? mWidget.color : mColor;
        }
        set
        {
            if (mWidget == null) mWidget = GetComponent<UIWidget>();
            mColor = value;
            if (mWidget != null) mWidget.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
