// NGUI replacement: how the game's NGUI components report to Lua: EventHandle.Call with the event key, its argument and the object, as the game's Click does.
using LuaInterface;
using UnityEngine;
using Util = LuaFramework.Util;

static class UILuaEvent
{
    internal static void Send(string evtKey, string arg, GameObject go, LuaTable luaTbl = null, GameObject colliderObj = null)
    {
        if (string.IsNullOrEmpty(evtKey)) return;
        EventArgs args = new EventArgs(evtKey, arg, go, luaTbl);
        args.SetColliderObj(colliderObj);
        Util.CallMethod("EventHandle", "Call", args);
    }
}
