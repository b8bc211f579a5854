/*
 * Binds the UIFold component to Lua: five methods, equality, string conversion, and get/set access
 * to speed, delayTime, ignoreTimeScale and datas. Register has to be called on a LuaState first;
 * it maps each Lua name to one of the static callbacks here. Method callbacks check the argument
 * count and the instance's type, call into UIFold, and return 0 because they push nothing back.
 * Property getters push one value and return 1, while setters type-check slot 2 before assigning
 * and return 0. Any exception thrown in a callback is caught and raised in Lua through
 * toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class UIFoldWrap
{
	/// <summary>
	/// Everything registered between BeginClass and EndClass lands on the UIFold class table;
	/// typeof(UnityEngine.MonoBehaviour) sets the base class Lua falls back to for inherited
	/// members.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIFold), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("FoldOpen", new LuaInterface.LuaCSFunction(UIFoldWrap.FoldOpen));
		L.RegFunction("SetCallBack", new LuaInterface.LuaCSFunction(UIFoldWrap.SetCallBack));
		L.RegFunction("FoldResume", new LuaInterface.LuaCSFunction(UIFoldWrap.FoldResume));
		L.RegFunction("InitData", new LuaInterface.LuaCSFunction(UIFoldWrap.InitData));
		L.RegFunction("FoldOpenReversed", new LuaInterface.LuaCSFunction(UIFoldWrap.FoldOpenReversed));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIFoldWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("speed", new LuaInterface.LuaCSFunction(UIFoldWrap.get_speed), new LuaInterface.LuaCSFunction(UIFoldWrap.set_speed));
		L.RegVar("delayTime", new LuaInterface.LuaCSFunction(UIFoldWrap.get_delayTime), new LuaInterface.LuaCSFunction(UIFoldWrap.set_delayTime));
		L.RegVar("ignoreTimeScale", new LuaInterface.LuaCSFunction(UIFoldWrap.get_ignoreTimeScale), new LuaInterface.LuaCSFunction(UIFoldWrap.set_ignoreTimeScale));
		L.RegVar("datas", new LuaInterface.LuaCSFunction(UIFoldWrap.get_datas), new LuaInterface.LuaCSFunction(UIFoldWrap.set_datas));
		L.EndClass();
	}

	/// <summary>
	/// Lua calls this as fold:FoldOpen(); the colon syntax passes the instance as the only
	/// argument, which is why the count check expects 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FoldOpen(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFold uIFold = (UIFold)LuaInterface.ToLua.CheckObject<UIFold>(L, 1);
			uIFold.FoldOpen();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes two arguments, the instance and a callback; CheckDelegate&lt;Action&gt; converts the
	/// Lua value in slot 2 into an Action before SetCallBack receives it, and raises when it
	/// cannot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCallBack(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIFold uIFold = (UIFold)LuaInterface.ToLua.CheckObject<UIFold>(L, 1);
			Action callBack = (Action)LuaInterface.ToLua.CheckDelegate<Action>(L, 2);
			uIFold.SetCallBack(callBack);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FoldResume(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFold uIFold = (UIFold)LuaInterface.ToLua.CheckObject<UIFold>(L, 1);
			uIFold.FoldResume();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitData(IntPtr L)
	{
		int result;
		try
		{
			// A count other than 1 raises before InitData runs, so extra Lua arguments are
			// rejected instead of ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFold uIFold = (UIFold)LuaInterface.ToLua.CheckObject<UIFold>(L, 1);
			uIFold.InitData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FoldOpenReversed(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFold uIFold = (UIFold)LuaInterface.ToLua.CheckObject<UIFold>(L, 1);
			uIFold.FoldOpenReversed();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Equality goes through UnityEngine.Object's == operator, so two references to one component
	/// compare equal and a destroyed component compares equal to null.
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
	/// lua_pushnumber takes a double, so the float field widens without loss; for instance 0.5f
	/// reaches Lua as 0.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_speed(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)o;
			float speed = uIFold.speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, speed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delayTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)o;
			float delayTime = uIFold.delayTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, delayTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delayTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ignoreTimeScale(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)o;
			bool ignoreTimeScale = uIFold.ignoreTimeScale;
			LuaInterface.LuaDLL.lua_pushboolean(L, ignoreTimeScale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreTimeScale on a nil value");
		}
		return result;
	}

	/// <summary>
	/// datas is pushed with PushSealed, the overload for a sealed static type, since
	/// List&lt;UIFold.FoldData&gt; cannot have subclasses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_datas(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)o;
			List<UIFold.FoldData> datas = uIFold.datas;
			LuaInterface.ToLua.PushSealed<List<UIFold.FoldData>>(L, datas);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index datas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber returns a double that is narrowed to float here; 0.1 is stored as the
	/// nearest float, and a Lua value beyond the float range such as 1e40 becomes positive
	/// infinity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_speed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)obj;
			float speed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIFold.speed = speed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index speed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delayTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)obj;
			float delayTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIFold.delayTime = delayTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index delayTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ignoreTimeScale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)obj;
			// luaL_checkboolean raises when slot 2 is not a Lua boolean, so the field is only
			// assigned a real true or false.
			bool ignoreTimeScale = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIFold.ignoreTimeScale = ignoreTimeScale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreTimeScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_datas(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFold uIFold = (UIFold)obj;
			// The non-generic CheckObject is given the exact list type and raises when slot 2
			// holds anything else, leaving datas unchanged.
			List<UIFold.FoldData> datas = (List<UIFold.FoldData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(List<UIFold.FoldData>));
			uIFold.datas = datas;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index datas on a nil value");
		}
		return result;
	}
}
