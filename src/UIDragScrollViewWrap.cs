/*
 * Exposes UIDragScrollView to Lua as a class derived from MonoBehaviour, so scripts can call
 * OnPan, compare instances, and read or write its members. Register must run against a LuaState
 * before any script touches the class; it binds each Lua-visible name to one of the static
 * callbacks below. Each callback reads its arguments from the Lua stack, forwards them to the
 * component, pushes any result, and returns how many values it left for Lua. Exceptions inside a
 * callback are caught and turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIDragScrollViewWrap
{
	/// <summary>
	/// Entries between BeginClass and EndClass attach to the UIDragScrollView class table, so
	/// registration has to stay inside that pair; RegVar takes a getter and a setter callback for
	/// one property name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIDragScrollView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("OnPan", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.OnPan));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("onDragFinishCallback", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.get_onDragFinishCallback), new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.set_onDragFinishCallback));
		L.RegVar("scrollView", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.get_scrollView), new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.set_scrollView));
		// A null setter makes MLastPos and MStartPos read-only from Lua, since only a getter is
		// bound for them.
		L.RegVar("MLastPos", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.get_MLastPos), null);
		L.RegVar("MStartPos", new LuaInterface.LuaCSFunction(UIDragScrollViewWrap.get_MStartPos), null);
		L.EndClass();
	}

	/// <summary>
	/// Calls OnPan with a Vector2 delta: exactly two arguments are required (the component, then
	/// the delta), otherwise the count check raises and nothing is forwarded. It returns 0 because
	/// it pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPan(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIDragScrollView uIDragScrollView = (UIDragScrollView)LuaInterface.ToLua.CheckObject<UIDragScrollView>(L, 1);
			Vector2 delta = LuaInterface.ToLua.ToVector2(L, 2);
			uIDragScrollView.OnPan(delta);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs Lua's == for two components by using UnityEngine.Object equality, which also reports a
	/// destroyed object as equal to null; it pushes a single boolean and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getters take the instance with an unchecked ToObject and a plain cast, so a wrong type
	/// throws InvalidCastException and a null instance throws on member access; both are caught,
	/// and the object plus an "index on a nil value" message go to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDragFinishCallback(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView obj = (UIDragScrollView)o;
			LuaInterface.LuaFunction luaFunction = obj.onDragFinishCallback;
			LuaInterface.ToLua.PushObject(L, luaFunction);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragFinishCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scrollView(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView obj = (UIDragScrollView)o;
			UIScrollView scrollView = obj.scrollView;
			// The cast chooses the Push overload for Unity objects, not the generic object one.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)scrollView);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollView on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MLastPos(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView uIDragScrollView = (UIDragScrollView)o;
			Vector3 mLastPos = uIDragScrollView.MLastPos;
			LuaInterface.ToLua.Push(L, mLastPos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MLastPos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MStartPos(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView uIDragScrollView = (UIDragScrollView)o;
			Vector3 mStartPos = uIDragScrollView.MStartPos;
			LuaInterface.ToLua.Push(L, mStartPos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MStartPos on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters read the new value from stack slot 2 and return 0; CheckLuaFunction raises when slot
	/// 2 is not a Lua function, before the field is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onDragFinishCallback(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView uIDragScrollView = (UIDragScrollView)obj;
			LuaInterface.LuaFunction onDragFinishCallback = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			uIDragScrollView.onDragFinishCallback = onDragFinishCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragFinishCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scrollView(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIDragScrollView uIDragScrollView = (UIDragScrollView)obj;
			// CheckObject<UIScrollView> checks the argument type, unlike the unchecked read of the
			// instance in slot 1.
			UIScrollView scrollView = (UIScrollView)LuaInterface.ToLua.CheckObject<UIScrollView>(L, 2);
			uIDragScrollView.scrollView = scrollView;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollView on a nil value");
		}
		return result;
	}
}
