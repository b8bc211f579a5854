/*
 * Exposes com.game.scene.SceneParser to Lua through tolua. Register declares a constructor, two
 * methods, four properties and a delegate factory. Each static function reads its arguments from
 * the Lua stack, calls the C# member and returns how many values it pushed. Every entry catches
 * exceptions and passes them to toluaL_exception, so they surface as Lua errors. Overloads are
 * chosen by argument count, or, for UnloadScenes, by the type of the second argument.
 */
using System;
using LuaInterface;

public class com_game_scene_SceneParserWrap
{
	/// <summary>
	/// The strings given to RegFunction and RegVar are the names Lua code uses. Each RegVar pairs a
	/// getter and a setter, so reads and writes from Lua reach the C# member directly.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(com.game.scene.SceneParser), typeof(System.Object));
		L.RegFunction("LoadMap", LoadMap);
		L.RegFunction("UnloadScenes", UnloadScenes);
		L.RegFunction("New", _Createcom_game_scene_SceneParser);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("_curType", get__curType, set__curType);
		L.RegVar("_lastType", get__lastType, set__lastType);
		L.RegVar("AssetsId", get_AssetsId, set_AssetsId);
		L.RegFunction("MapLoadCallback", com_game_scene_SceneParser_MapLoadCallback);
		L.EndClass();
	}

	/// <summary>
	/// Lua's New takes no arguments. Any argument raises a Lua error instead of constructing an
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_game_scene_SceneParser(IntPtr L)
	{
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				com.game.scene.SceneParser obj = new com.game.scene.SceneParser();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: com.game.scene.SceneParser.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 1 holds the instance, as with Lua's colon call, so a count of 4 means a name and two
	/// integers. Missing trailing callbacks are passed as null: parser:LoadMap("m", 1, 2) gives
	/// count 4 and calls LoadMap("m", 1, 2, null, null).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadMap(IntPtr L)
	{
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				com.game.scene.SceneParser obj = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.7
				// becomes 2.
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.LoadMap(arg0, arg1, arg2, null, null);
				return 0;
			}
			else if (count == 5)
			{
				com.game.scene.SceneParser obj = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				com.game.scene.SceneParser.MapLoadCallback arg3 = LuaInterface.ToLua.CheckDelegate<com.game.scene.SceneParser.MapLoadCallback>(L, 5);
				obj.LoadMap(arg0, arg1, arg2, arg3, null);
				return 0;
			}
			else if (count == 6)
			{
				com.game.scene.SceneParser obj = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				com.game.scene.SceneParser.MapLoadCallback arg3 = LuaInterface.ToLua.CheckDelegate<com.game.scene.SceneParser.MapLoadCallback>(L, 5);
				// The sixth argument must be a Lua function. It is passed on as a LuaFunction
				// reference, not converted to a delegate.
				LuaInterface.LuaFunction arg4 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
				obj.LoadMap(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: com.game.scene.SceneParser.LoadMap");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadScenes(IntPtr L)
	{
		try {
			int count = LuaDLL.lua_gettop(L);

			// The enum test runs first, so a SCENES value takes the first overload and only a Lua
			// string reaches the second. Any other count or type raises a Lua error.
			if (count == 2 && TypeChecker.CheckTypes<com.game.scene.SCENES>(L, 2))
			{
				com.game.scene.SceneParser obj = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 1);
				com.game.scene.SCENES arg0 = (com.game.scene.SCENES)LuaInterface.ToLua.ToObject(L, 2);
				obj.UnloadScenes(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				com.game.scene.SceneParser obj = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.UnloadScenes(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: com.game.scene.SceneParser.UnloadScenes");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try {
			LuaInterface.ToLua.PushObject(L, com.game.scene.SceneParser.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters take the instance from slot 1 without a type check. A nil or wrong object fails in
	/// the cast or the field access, and the catch reports it with the given message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__curType(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			int ret = obj._curType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__lastType(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			int ret = obj._lastType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lastType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetsId(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			string ret = obj.AssetsId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetsId on a nil value");
		}
	}

	/// <summary>
	/// Instance is static, so only the new value is read, from slot 2, and it must be a
	/// SceneParser.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try {
			com.game.scene.SceneParser arg0 = (com.game.scene.SceneParser)LuaInterface.ToLua.CheckObject<com.game.scene.SceneParser>(L, 2);
			com.game.scene.SceneParser.Instance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__curType(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			// The Lua number is truncated to int before it is stored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._curType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__lastType(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._lastType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lastType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetsId(IntPtr L)
	{
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			com.game.scene.SceneParser obj = (com.game.scene.SceneParser)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.AssetsId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetsId on a nil value");
		}
	}

	/// <summary>
	/// Builds a MapLoadCallback delegate from a Lua function. With a second argument, that table is
	/// bound as self, so a Lua method can serve as the callback. Slot 1 is checked before the
	/// count, so a non-function raises an error in both branches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int com_game_scene_SceneParser_MapLoadCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateTraits<com.game.scene.SceneParser.MapLoadCallback>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateTraits<com.game.scene.SceneParser.MapLoadCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
