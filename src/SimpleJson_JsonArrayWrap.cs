/*
 * Makes SimpleJson.JsonArray constructible and printable from Lua. Register declares the class
 * with List<object> as its base. New picks a constructor by argument count, and ToString forwards
 * to the C# method and pushes the resulting string.
 */
using System;
using LuaInterface;

public class SimpleJson_JsonArrayWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SimpleJson.JsonArray), typeof(System.Collections.Generic.List<object>));
		L.RegFunction("ToString", new LuaCSFunction(ToString));
		L.RegFunction("New", new LuaCSFunction(_CreateSimpleJson_JsonArray));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSimpleJson_JsonArray(IntPtr L)
	{
		try
		{
			// count is the number of arguments on the Lua stack. Zero calls the parameterless
			// constructor, and one is read as a number for the int constructor.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SimpleJson.JsonArray obj = new SimpleJson.JsonArray();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// The int cast truncates the Lua number, so New(2.9) passes 2.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				SimpleJson.JsonArray obj = new SimpleJson.JsonArray(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Two or more arguments match neither overload and raise an error naming this
			// constructor.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SimpleJson.JsonArray.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimpleJson.JsonArray obj = (SimpleJson.JsonArray)ToLua.CheckObject<SimpleJson.JsonArray>(L, 1);
			string o = obj.ToString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
