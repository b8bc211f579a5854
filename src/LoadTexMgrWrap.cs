/// <summary>
/// Exposes LoadTexMgr to Lua through ToLua. Register declares the class, with MonoBehaviour as its
/// base, and binds each static callback under a Lua name. Each callback reads its arguments from
/// the Lua stack, calls the matching LoadTexMgr member, pushes any result and returns the number of
/// values it pushed. Every callback catches exceptions and hands them to toluaL_exception, so
/// errors are reported to Lua instead of escaping into native code.
/// </summary>
public class LoadTexMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LoadTexMgr), typeof(UnityEngine.MonoBehaviour), null);

		L.RegFunction("GetLoadTexMgrCompoent", new LuaInterface.LuaCSFunction(GetLoadTexMgrCompoent));
		L.RegFunction("GetLoadTexItem", new LuaInterface.LuaCSFunction(GetLoadTexItem));
		L.RegFunction("Sort", new LuaInterface.LuaCSFunction(Sort));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// list is bound as a property: get_list serves reads and set_list serves assignments from
		// Lua.
		L.RegVar("list", new LuaInterface.LuaCSFunction(get_list), new LuaInterface.LuaCSFunction(set_list));

		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLoadTexMgrCompoent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			LoadTexMgr obj = LoadTexMgr.GetLoadTexMgrCompoent(arg0);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects, rather
			// than a generic object push.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLoadTexItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LoadTexMgr obj = (LoadTexMgr)LuaInterface.ToLua.CheckObject<LoadTexMgr>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LoadTexItem o = obj.GetLoadTexItem(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LoadTexMgr obj = (LoadTexMgr)LuaInterface.ToLua.CheckObject<LoadTexMgr>(L, 1);
			// The second argument is read with ToVector3 rather than a Check call.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.Sort(arg0);
			// Returning 0 tells Lua the call produced no values.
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
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed UnityEngine.Object, so Unity's overloaded == applies, and a
			// destroyed object compares equal to nil.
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
	static int get_list(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver to toluaL_exception.
		// When the receiver is nil, that call reports the given "attempt to index" message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LoadTexMgr obj = (LoadTexMgr)o;
			System.Collections.Generic.List<LoadTexItem> ret = obj.list;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index list on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_list(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LoadTexMgr obj = (LoadTexMgr)o;
			// CheckObject raises an error unless the value is a List<LoadTexItem>.
			System.Collections.Generic.List<LoadTexItem> arg0 = (System.Collections.Generic.List<LoadTexItem>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<LoadTexItem>));
			obj.list = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index list on a nil value");
		}
	}
}
