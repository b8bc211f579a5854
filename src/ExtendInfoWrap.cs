/*
 * Makes ExtendInfo usable from Lua, with a no-argument constructor, a string conversion and one
 * read-write string field, orderId. Each callback reads the receiver at index 1 and any value at
 * index 2, and returns how many values it pushed.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ExtendInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ExtendInfo), typeof(System.Object), null);
		L.RegFunction("New", _CreateExtendInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("orderId", get_orderId, set_orderId);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateExtendInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted, so ExtendInfo.New(x) with one argument
			// raises the ctor error.
			if (count == 0)
			{
				ExtendInfo obj = new ExtendInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ExtendInfo.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_orderId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExtendInfo obj = (ExtendInfo)o;
			System.String ret = obj.orderId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index orderId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_orderId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExtendInfo obj = (ExtendInfo)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.orderId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index orderId on a nil value");
		}
	}
}
