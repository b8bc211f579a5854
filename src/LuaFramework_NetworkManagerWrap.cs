/*
 * Binds NetworkManager methods to Lua, with Register declaring the class as deriving from Manager
 * and mapping each Lua name to a static callback. Each callback reads the instance from stack slot
 * 1, converts the remaining slots, calls the matching method and returns how many values it
 * pushed. Any .NET exception is turned into a Lua error by toluaL_exception. InitSocket picks an
 * overload by argument count, and request picks one by count and by the type of its third
 * argument.
 */
using System;
using UnityEngine;
using SimpleJson;
using Pomelo.DotNetClient;
using LuaInterface;

public class LuaFramework_NetworkManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.NetworkManager), typeof(Manager), null);
		L.RegFunction("CreatePC", new LuaCSFunction(LuaFramework_NetworkManagerWrap.CreatePC));
		L.RegFunction("InitSocket", new LuaCSFunction(LuaFramework_NetworkManagerWrap.InitSocket));
		L.RegFunction("EnterConectServer", new LuaCSFunction(LuaFramework_NetworkManagerWrap.EnterConectServer));
		L.RegFunction("CancelQueryEntry", new LuaCSFunction(LuaFramework_NetworkManagerWrap.CancelQueryEntry));
		L.RegFunction("testSendMgs", new LuaCSFunction(LuaFramework_NetworkManagerWrap.testSendMgs));
		L.RegFunction("request", new LuaCSFunction(LuaFramework_NetworkManagerWrap.request));
		L.RegFunction("notify", new LuaCSFunction(LuaFramework_NetworkManagerWrap.notify));
		L.RegFunction("on", new LuaCSFunction(LuaFramework_NetworkManagerWrap.on));
		L.RegFunction("Disconnect", new LuaCSFunction(LuaFramework_NetworkManagerWrap.Disconnect));
		L.RegFunction("SaveLoginDataToLocal", new LuaCSFunction(LuaFramework_NetworkManagerWrap.SaveLoginDataToLocal));
		// Lua == on two of these objects runs op_Equality below instead of raw reference
		// comparison.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_NetworkManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreatePC(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance itself, so 1 means the method takes no further
			// arguments.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			PomeloClient o = networkManager.CreatePC();
			// The created PomeloClient goes back to Lua as one result.
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// The value returned by toluaL_exception becomes the callback's return, and the error
			// propagates into Lua.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitSocket(IntPtr L)
	{
		int result;
		try
		{
			// The stack top equals the argument count including the instance, so 1 selects
			// InitSocket(), 2 adds host, 3 adds port and 4 adds uid.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				networkManager.InitSocket();
				result = 0;
			}
			else if (count == 2)
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string host = ToLua.CheckString(L, 2);
				networkManager.InitSocket(host);
				result = 0;
			}
			else if (count == 3)
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string host = ToLua.CheckString(L, 2);
				// luaL_checknumber raises a Lua error for a non-number; the double is truncated,
				// so 8080.7 becomes 8080.
				int port = (int)LuaDLL.luaL_checknumber(L, 3);
				networkManager.InitSocket(host, port);
				result = 0;
			}
			else if (count == 4)
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string host = ToLua.CheckString(L, 2);
				int port = (int)LuaDLL.luaL_checknumber(L, 3);
				string uid = ToLua.CheckString(L, 4);
				networkManager.InitSocket(host, port, uid);
				result = 0;
			}
			else
			{
				// Any other count, such as 0 or 5, raises a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NetworkManager.InitSocket");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterConectServer(IntPtr L)
	{
		int result;
		try
		{
			// Expects the instance, a server address string and a numeric port.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string remoteSvrAddr = ToLua.CheckString(L, 2);
			int port = (int)LuaDLL.luaL_checknumber(L, 3);
			networkManager.EnterConectServer(remoteSvrAddr, port);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelQueryEntry(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			networkManager.CancelQueryEntry();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int testSendMgs(IntPtr L)
	{
		int result;
		try
		{
			// Expects the instance and one string message.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string message = ToLua.CheckString(L, 2);
			networkManager.testSendMgs(message);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int request(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With three arguments the third slot decides the overload: a JsonObject selects
			// request(route, msg), and a delegate selects request(route, callback). Any other type
			// falls through to the error branch.
			if (count == 3 && TypeChecker.CheckTypes<JsonObject>(L, 3))
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string route = ToLua.CheckString(L, 2);
				// ToObject is used without a further check because CheckTypes has already
				// confirmed the slot's type.
				JsonObject msg = (JsonObject)ToLua.ToObject(L, 3);
				networkManager.request(route, msg);
				result = 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Action<JsonObject>>(L, 3))
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string route = ToLua.CheckString(L, 2);
				Action<JsonObject> function = (Action<JsonObject>)ToLua.ToObject(L, 3);
				networkManager.request(route, function);
				result = 0;
			}
			else if (count == 4)
			{
				LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
				string route = ToLua.CheckString(L, 2);
				JsonObject msg = (JsonObject)ToLua.CheckObject<JsonObject>(L, 3);
				Action<JsonObject> arg = ToLua.CheckDelegate<Action<JsonObject>>(L, 4);
				networkManager.request(route, msg, arg);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NetworkManager.request");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int notify(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string route = ToLua.CheckString(L, 2);
			// Unlike request, notify has one form only; the message must be a JsonObject, with no
			// callback.
			JsonObject msg = (JsonObject)ToLua.CheckObject<JsonObject>(L, 3);
			networkManager.notify(route, msg);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int on(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string eventName = ToLua.CheckString(L, 2);
			// CheckDelegate turns the Lua function in slot 3 into an Action<JsonObject> that the
			// manager stores for the named event.
			Action<JsonObject> arg = ToLua.CheckDelegate<Action<JsonObject>>(L, 3);
			networkManager.on(eventName, arg);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Disconnect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			networkManager.Disconnect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveLoginDataToLocal(IntPtr L)
	{
		int result;
		try
		{
			// Expects the instance plus two strings, a name and a value, passed on in that order.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string name = ToLua.CheckString(L, 2);
			string value = ToLua.CheckString(L, 3);
			networkManager.SaveLoginDataToLocal(name, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so a value of another type throws
			// InvalidCastException, which is caught below.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object
			// as equal to null.
			bool b = x == y;
			// The boolean is pushed as the single result of the metamethod.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
