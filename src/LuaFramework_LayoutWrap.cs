/*
 * Exposes the LuaFramework.Layout enum to Lua through tolua. Register opens an enum table and
 * binds each member as a variable whose getter pushes that value. It also adds IntToEnum, then
 * installs check and push hooks so other bindings can accept and return Layout values directly.
 */
using System;
using LuaInterface;

public class LuaFramework_LayoutWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(LuaFramework.Layout));
		// The setter slot is null, so Lua can read these members but has no callback for assigning
		// them.
		L.RegVar("FLOAT", new LuaCSFunction(get_FLOAT), null);
		L.RegVar("MAIN", new LuaCSFunction(get_MAIN), null);
		L.RegVar("UI", new LuaCSFunction(get_UI), null);
		L.RegVar("ALERT", new LuaCSFunction(get_ALERT), null);
		L.RegVar("LOADING", new LuaCSFunction(get_LOADING), null);
		L.RegVar("AQUIRE", new LuaCSFunction(get_AQUIRE), null);
		L.RegVar("NewGUILD", new LuaCSFunction(get_NewGUILD), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(LuaFramework_LayoutWrap.IntToEnum));
		L.EndEnum();
		// These hooks are set after EndEnum; generic tolua code uses them to test whether a stack
		// slot holds a Layout and to push one.
		TypeTraits<LuaFramework.Layout>.Check = new Func<IntPtr, int, bool>(LuaFramework_LayoutWrap.CheckType);
		StackTraits<LuaFramework.Layout>.Push = new Action<IntPtr, LuaFramework.Layout>(LuaFramework_LayoutWrap.Push);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FLOAT(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.FLOAT);
		// Returning 1 tells Lua that exactly one value was pushed as the result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MAIN(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.MAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UI(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.UI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ALERT(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.ALERT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LOADING(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.LOADING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AQUIRE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.AQUIRE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NewGUILD(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.Layout.NewGUILD);
		return 1;
	}

	private static void Push(IntPtr L, LuaFramework.Layout arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(LuaFramework.Layout), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the cast truncates toward zero, so 2.9 becomes 2.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The C# enum cast accepts any int, so a number that matches no member still becomes a
		// Layout value.
		LuaFramework.Layout layout = (LuaFramework.Layout)num;
		ToLua.Push(L, layout);
		return 1;
	}
}
