/*
 * Receives animation events on its object and forwards them to Lua tables. EventCall splits its
 * comma-separated argument, uses the first part as a Lua function name and passes the rest as
 * strings after the table itself; ShowActionEffect forwards an int to a Lua method.
 */
using LuaInterface;
using System.Collections.Generic;
using System;
using UnityEngine;

public class AnimationEventReceiver : MonoBehaviour
{
    void Start()
    {
    }

    LuaTable luaTable;
    /// <summary>
    /// Per-key tables registered by the two-argument SetLuaData; adding the same key twice throws.
    /// </summary>
    private Dictionary<string, LuaTable> dicTbl = new Dictionary<string, LuaTable>();
    public void SetLuaData(LuaTable _luaTable)
    {
        this.luaTable = _luaTable;
    }
    public void SetLuaData(LuaTable _luaTable, string _key)
    {
        dicTbl.Add(_key, _luaTable);
    }

    /// <summary>
    /// Example: "onHit,fx1,2" uses a table registered under fx1 if there is one, else the single
    /// table, and calls onHit(table, "fx1", "2"). Arguments with more than seven parts call
    /// nothing.
    /// </summary>
    public void EventCall(string arg)
    {
        string[] strs = arg.Split(',');
        string key = strs.Length > 1 ? strs[1] : string.Empty;
        LuaTable tmpTbl = dicTbl.ContainsKey(key) ? dicTbl[key] : this.luaTable;
        if (tmpTbl != null)
        {
            LuaFunction luaFunction = tmpTbl.GetLuaFunction(strs[0]);
            switch (strs.Length)
            {
                case 1: luaFunction.Call(tmpTbl); break;
                case 2: luaFunction.Call(tmpTbl, strs[1]); break;
                case 3: luaFunction.Call(tmpTbl, strs[1], strs[2]); break;
                case 4: luaFunction.Call(tmpTbl, strs[1], strs[2], strs[3]); break;
                case 5: luaFunction.Call(tmpTbl, strs[1], strs[2], strs[3], strs[4]); break;
                case 6: luaFunction.Call(tmpTbl, strs[1], strs[2], strs[3], strs[4], strs[5]); break;
                case 7: luaFunction.Call(tmpTbl, strs[1], strs[2], strs[3], strs[4], strs[5], strs[6]); break;
            }
        }
        else Debug.LogWarning("AnimationEventReceiver tbl is null:" + key);
    }

    void ShowActionEffect(int value)
    {
        LuaFramework.Util.CallMethod("SkillPlayer", "showActionEffect", value);
    }
}
