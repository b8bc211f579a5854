// NGUI replacement: the game's button scale: scales its target on press and hover with a TweenScale, sends its click and press events to Lua, and can cool down after a click.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
    public string arg;
    public string evtKey;
    public string pressArg;
    public string pressEvtKey;
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;
    public bool isScaleHover;
    public string ClickSp;
    public bool isUseScale = true;
    public bool isCoolTime;
    public float coolTime;
    public UISprite sprite;
    public float recoverClickTime;
    public bool isEnabled = true;

    Vector3 mScale;
    bool mStarted;
    bool mHovered;

    void Start()
    {
        if (mStarted) return;
        mStarted = true;
        if (tweenTarget == null) tweenTarget = transform;
        mScale = tweenTarget.localScale;
    }

    void Update()
    {
        if (recoverClickTime <= 0f) return;
        recoverClickTime -= Time.deltaTime;
        if (recoverClickTime <= 0f)
        {
            recoverClickTime = 0f;
            if (sprite != null) sprite.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        if (!mStarted || tweenTarget == null) return;
        TweenScale tween = tweenTarget.GetComponent<TweenScale>();
        if (tween == null) return;
        tween.value = mScale;
        tween.enabled = false;
    }

    void OnPress(bool isPressed)
    {
        if (!enabled || !isEnabled) return;
        Start();
        if (isUseScale) ScaleTo(isPressed ? Vector3.Scale(mScale, pressed) : (mHovered && isScaleHover ? Vector3.Scale(mScale, hover) : mScale));
        if (isPressed) UILuaEvent.Send(pressEvtKey, pressArg, gameObject);
    }

    void OnHover(bool isOver)
    {
        if (!enabled || !isEnabled) return;
        Start();
        mHovered = isOver;
        if (isUseScale && isScaleHover) ScaleTo(isOver ? Vector3.Scale(mScale, hover) : mScale);
    }

    // A click (outside a cool-down) plays ClickSp's sound event and sends evtKey; with
    // isCoolTime, clicks are then ignored for coolTime seconds (recoverClickTime counts them
    // down) while the cool-down sprite shows.
    void OnClick()
    {
        if (!enabled || !isEnabled || recoverClickTime > 0f) return;
        if (!string.IsNullOrEmpty(ClickSp)) UILuaEvent.Send("ON_BUTTON_CLICK_AUDIO", ClickSp, gameObject);
        UILuaEvent.Send(evtKey, arg, gameObject);
        if (!isCoolTime || coolTime <= 0f) return;
        recoverClickTime = coolTime;
        if (sprite != null) sprite.gameObject.SetActive(true);
    }

    void ScaleTo(Vector3 scale)
    {
        TweenScale.Begin(tweenTarget.gameObject, duration, scale).method = UITweener.Method.EaseInOut;
    }
}
