/// <summary>
/// Exposes AnimationEventReceiver to Lua with MonoBehaviour as its base, binding SetLuaData,
/// EventCall and the __eq and __tostring metamethods. Each callback checks the Lua stack, calls the
/// matching instance method, and turns any exception into a Lua error through toluaL_exception.
/// Only __eq pushes a result, a single boolean.
/// </summary>
public class AnimationEventReceiverWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AnimationEventReceiver), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetLuaData", SetLuaData);
		L.RegFunction("EventCall", EventCall);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLuaData(System.IntPtr L)
	{
		try
		{
			// The SetLuaData overload is chosen by argument count: two values call the table-only
			// form, three add a string, and any other count raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AnimationEventReceiver obj = (AnimationEventReceiver)LuaInterface.ToLua.CheckObject<AnimationEventReceiver>(L, 1);
				LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				obj.SetLuaData(arg0);
				return 0;
			}
			else if (count == 3)
			{
				AnimationEventReceiver obj = (AnimationEventReceiver)LuaInterface.ToLua.CheckObject<AnimationEventReceiver>(L, 1);
				LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetLuaData(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AnimationEventReceiver.SetLuaData");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EventCall(System.IntPtr L)
	{
		try
		{
			// EventCall takes exactly the receiver at index 1 and one string at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AnimationEventReceiver obj = (AnimationEventReceiver)LuaInterface.ToLua.CheckObject<AnimationEventReceiver>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.EventCall(arg0);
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
			// Both values are cast to UnityEngine.Object, so a value that is not a Unity object
			// throws into the catch, and Unity's overloaded == decides the result.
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
}
