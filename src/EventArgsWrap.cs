/*
 * Makes EventArgs usable from Lua through tolua. Register declares the class with System.Object as
 * its base and binds a constructor, one method, a string conversion and five read-write fields to
 * static callbacks. Each callback reads its arguments from the Lua stack starting at index 1,
 * works on the C# object, pushes any result and returns how many values it pushed. Exceptions are
 * caught and turned into Lua errors rather than escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class EventArgsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventArgs), typeof(System.Object), null);
		// These names are the ones Lua scripts use; each RegVar pairs a getter with a setter so
		// that the field reads and assigns like a plain Lua field.
		L.RegFunction("SetColliderObj", SetColliderObj);
		L.RegFunction("New", _CreateEventArgs);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("luaTbl", get_luaTbl, set_luaTbl);
		L.RegVar("evtKey", get_evtKey, set_evtKey);
		L.RegVar("arg", get_arg, set_arg);
		L.RegVar("obj", get_obj, set_obj);
		L.RegVar("colliderObj", get_colliderObj, set_colliderObj);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, so Lua can call it on ahead-of-time
	/// compiled platforms such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateEventArgs(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only exactly four arguments build an object: two strings, a GameObject and a Lua
			// table, checked in that order. Any other count, such as EventArgs.New() with zero
			// arguments, raises the ctor error.
			if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
				LuaInterface.LuaTable arg3 = ToLua.CheckLuaTable(L, 4);
				EventArgs obj = new EventArgs(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EventArgs.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the checks or from the constructor become a Lua error here instead
			// of unwinding through the native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetColliderObj(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so obj:SetColliderObj(go) supplies the 2 arguments
			// checked here.
			ToLua.CheckArgsCount(L, 2);
			EventArgs obj = (EventArgs)ToLua.CheckObject<EventArgs>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.SetColliderObj(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_luaTbl(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass whatever was read as the
		// receiver into the error report.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast throws if index 1 holds another type, and the catch turns that into a Lua
			// error.
			EventArgs obj = (EventArgs)o;
			LuaInterface.LuaTable ret = obj.luaTbl;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaTbl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_evtKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			System.String ret = obj.evtKey;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_arg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			System.String ret = obj.arg;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_obj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			UnityEngine.GameObject ret = obj.obj;
			// GameObject values are pushed with PushSealed, while strings go through
			// lua_pushstring and the table through Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index obj on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colliderObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			UnityEngine.GameObject ret = obj.colliderObj;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderObj on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_luaTbl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			// Setters read the new value from index 2, after the receiver at index 1, and return 0
			// because they push nothing.
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.luaTbl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaTbl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_evtKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.evtKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_arg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.arg = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_obj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.obj = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index obj on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colliderObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EventArgs obj = (EventArgs)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.colliderObj = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderObj on a nil value");
		}
	}
}
