/*
 * Sends a repeating press event to the Lua EventHandle while the object is held.
 */
using System;
using UnityEngine;
using LuaFramework;
using Util = LuaFramework.Util;

public class Press : MonoBehaviour
{
    public float time = 0.2f;
    private float durTime = 0;
    public string pressArg;
    public string pressKey;
    private bool pressed;
	void Update ()
	{
	    if (pressed)
	    {
            // durTime is never reset on press, so a press more than 0.2 s after the last send
            // fires on its first frame, then every 0.2 s.
            if (Time.realtimeSinceStartup - durTime > time)
	        {
	            durTime = Time.realtimeSinceStartup;
                Util.CallMethod("EventHandle", "Call", new EventArgs(pressKey, pressArg, gameObject));
	        }
	    }
	}
	void OnPress(bool pressed)
	{
        this.pressed = pressed;
	}

}
