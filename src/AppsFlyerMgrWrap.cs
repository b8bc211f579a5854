/// <summary>
/// Exposes AppsFlyerMgr to Lua with MonoBehaviour as its base. setCustomerUserID, Purchase and
/// OnEvent are static, so Lua calls them without a target and their arguments start at index 1. The
/// four conversion and attribution callbacks are instance methods that take the AppsFlyerMgr at
/// index 1 and one string at index 2. dev_Key and appId are static string fields that Lua can read
/// and write through the property callbacks at the end. Every callback catches exceptions and
/// returns them through toluaL_exception.
/// </summary>
public class AppsFlyerMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AppsFlyerMgr), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("setCustomerUserID", setCustomerUserID);
		L.RegFunction("Purchase", Purchase);
		L.RegFunction("OnEvent", OnEvent);
		L.RegFunction("didReceiveConversionData", didReceiveConversionData);
		L.RegFunction("didReceiveConversionDataWithError", didReceiveConversionDataWithError);
		L.RegFunction("onAppOpenAttribution", onAppOpenAttribution);
		L.RegFunction("onAppOpenAttributionFailure", onAppOpenAttributionFailure);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Static fields are registered with RegVar just like instance ones; their callbacks below
		// never read a target object from the stack.
		L.RegVar("dev_Key", get_dev_Key, set_dev_Key);
		L.RegVar("appId", get_appId, set_appId);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setCustomerUserID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			AppsFlyerMgr.setCustomerUserID(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Purchase(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are accepted: two strings followed by two numbers, which are
			// kept as double with no narrowing.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			double arg2 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			double arg3 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			AppsFlyerMgr.Purchase(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The second argument must be a Lua table; it is passed on as a LuaTable without
			// converting its contents.
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			AppsFlyerMgr.OnEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int didReceiveConversionData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Unlike the static methods above, this callback needs the AppsFlyerMgr instance at
			// index 1, so Lua must call it with a colon or pass the object explicitly.
			AppsFlyerMgr obj = (AppsFlyerMgr)LuaInterface.ToLua.CheckObject<AppsFlyerMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.didReceiveConversionData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int didReceiveConversionDataWithError(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AppsFlyerMgr obj = (AppsFlyerMgr)LuaInterface.ToLua.CheckObject<AppsFlyerMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.didReceiveConversionDataWithError(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onAppOpenAttribution(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AppsFlyerMgr obj = (AppsFlyerMgr)LuaInterface.ToLua.CheckObject<AppsFlyerMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.onAppOpenAttribution(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onAppOpenAttributionFailure(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AppsFlyerMgr obj = (AppsFlyerMgr)LuaInterface.ToLua.CheckObject<AppsFlyerMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.onAppOpenAttributionFailure(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Comparing as UnityEngine.Object lets Unity's overloaded == decide equality,
			// including treating a destroyed object as equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dev_Key(System.IntPtr L)
	{
		try
		{
			// This is a static field getter: index 1, the indexed table, is ignored and the
			// current value is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, AppsFlyerMgr.dev_Key);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appId(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, AppsFlyerMgr.appId);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dev_Key(System.IntPtr L)
	{
		try
		{
			// The assigned value sits at index 2 even for a static field, because Lua passes the
			// indexed table at index 1; CheckString reads it before the field is overwritten.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			AppsFlyerMgr.dev_Key = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appId(System.IntPtr L)
	{
		try
		{
			// Same layout as set_dev_Key: only the value at index 2 is read.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			AppsFlyerMgr.appId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
