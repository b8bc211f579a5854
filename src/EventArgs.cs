/*
 * Payload handed to Lua handlers, made up of an event key, a string argument, a source object and
 * an optional Lua table. It also has a collider object that is set after construction through
 * SetColliderObj.
 */
using System;
using LuaInterface;
using UnityEngine;

public class EventArgs {
    public LuaTable luaTbl;
    public string evtKey;
    public string arg;
    public GameObject obj;
    public GameObject colliderObj;// 射线碰撞的GameObject

    public EventArgs(string evtKey, string arg, GameObject obj, LuaTable luaTbl = null)
    {
        this.evtKey = evtKey;
        this.arg = arg;
        this.obj = obj;
        this.luaTbl = luaTbl;
    }

    public void SetColliderObj(GameObject go)
    {
        this.colliderObj = go;
    }
}
