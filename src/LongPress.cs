/*
 * Turns a held press into a long-press event and, on release, a matching release event, both sent
 * to the Lua EventHandle.
 */
using UnityEngine;
using LuaFramework;
using Util = LuaFramework.Util;
using LuaInterface;

public class LongPress : MonoBehaviour
{
    public float time = 0.3f;
    private float pressTime;
    private bool longPress;
    private bool pressed;
    private bool isDrag;
	public string pressArg;
    public LuaTable pressLuaTbl;
    public string pressKey;

    public string releaseArg;
    public LuaTable releaseLuaTbl;
    public string releaseKey;

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            // Real time is used, so a zero timeScale does not stall the hold timer.
            pressTime = Time.realtimeSinceStartup;
        }
        else
        {
            // A release event only follows a long press that fired, and is held back while a drag
            // is in progress.
            if (longPress && !isDrag)
            {
                Util.CallMethod("EventHandle", "Call", new EventArgs(releaseKey, releaseArg, gameObject, releaseLuaTbl));
            }
            longPress = false;
        }


        this.pressed = pressed;
    }
    void OnDragStart()
    {
        isDrag = true;
    }
    void OnDragEnd()
    {
        isDrag = false;
    }

    void Update()
    {
        if (pressed)
        {
            if (!longPress)
            {
                if (!isDrag)
                {
                    // With the default 0.3, a press held for 0.31 s fires once, and longPress
                    // blocks repeats until release.
                    if (Time.realtimeSinceStartup - pressTime > time)
                    {
                        longPress = true;
                        Util.CallMethod("EventHandle", "Call", new EventArgs(pressKey, pressArg, gameObject, pressLuaTbl));
                    }
                }
            }
        }
    }
    void OnDisable() // the engine sends OnDisable (was OnDisabled, never called): a held press is released
    {
        OnPress(false);
    }
    /// <summary>
    /// Destruction also releases, so a long press that fired still gets its release event.
    /// </summary>
    void OnDestroy()
    {
        OnPress(false);
    }
}
