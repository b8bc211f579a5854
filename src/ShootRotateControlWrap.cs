/*
 * Exposes the ShootRotateControl component to Lua scripts through the tolua binding layer.
 * Register declares the class with MonoBehaviour as its base and maps Lua names to the static
 * callbacks below. Each callback reads its arguments from the Lua stack L, calls into the
 * component, pushes any result and returns the number of values pushed. The six float fields each
 * get a getter and a setter built on one shared pattern. Every callback catches exceptions and
 * returns through LuaDLL.toluaL_exception instead of letting them escape.
 */
using System;
using LuaInterface;

public class ShootRotateControlWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call sits between BeginClass and EndClass, which open and
		// close the class being described.
		L.BeginClass(typeof(ShootRotateControl), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("FixedUpdate", new LuaCSFunction(FixedUpdate));
		// "__eq" and "__tostring" are Lua metamethod names, so Lua's == and tostring() on these
		// objects run op_Equality and ToLua.op_ToString.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter under one Lua field name, so reading obj.maxH in
		// Lua calls get_maxH and assigning it calls set_maxH.
		L.RegVar("maxH", new LuaCSFunction(get_maxH), new LuaCSFunction(set_maxH));
		L.RegVar("minH", new LuaCSFunction(get_minH), new LuaCSFunction(set_minH));
		L.RegVar("maxV", new LuaCSFunction(get_maxV), new LuaCSFunction(set_maxV));
		L.RegVar("minV", new LuaCSFunction(get_minV), new LuaCSFunction(set_minV));
		L.RegVar("xSpeed", new LuaCSFunction(get_xSpeed), new LuaCSFunction(set_xSpeed));
		L.RegVar("ySpeed", new LuaCSFunction(get_ySpeed), new LuaCSFunction(set_ySpeed));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// The only argument is the component itself, so Lua calls this as obj:Update(), and
			// any other argument count is rejected before the component is fetched.
			ToLua.CheckArgsCount(L, 1);
			ShootRotateControl obj = (ShootRotateControl)ToLua.CheckObject<ShootRotateControl>(L, 1);
			obj.Update();
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ShootRotateControl obj = (ShootRotateControl)ToLua.CheckObject<ShootRotateControl>(L, 1);
			obj.FixedUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so a value that is not one makes the
			// cast throw and the catch report it.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == on UnityEngine.Object rather than plain reference
			// equality, so a destroyed component compares equal to nil.
			bool o = lhs == rhs;
			// One boolean is pushed, so the return count is 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxH(IntPtr L)
	{
		object o = null;

		try
		{
			// Getters skip the argument count and type checks: a nil target leaves obj null, so
			// the field read throws, and a wrong type fails at the cast.
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.maxH;
			// The float is widened to a Lua number, so scripts see exactly the value that was
			// stored as a float.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxH on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minH(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.minH;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minH on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxV(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.maxV;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxV on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minV(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.minV;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minV on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.xSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ySpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float ret = obj.ySpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ySpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxH(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			// luaL_checknumber raises a Lua error when argument 2 is not a number. The double is
			// then narrowed to float, so 0.1 is stored as the nearest float, and get_maxH later
			// returns that rounded value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// No bounds are applied, and nothing compares maxH against minH, so any number the
			// script passes is stored unchanged.
			obj.maxH = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxH on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minH(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minH = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minH on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxV(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxV = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxV on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minV(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minV = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minV on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			// This uses the same check and narrowing as set_maxH, so a string or nil second
			// argument fails before the field changes.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.xSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ySpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShootRotateControl obj = (ShootRotateControl)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ySpeed = arg0;
			// Setters push nothing, so the return count is 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ySpeed on a nil value");
		}
	}
}
