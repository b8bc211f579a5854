/// <summary>
/// Exposes the FullScreenMovieScalingMode enum to Lua. Register builds an enum table with four
/// read-only members and an IntToEnum function, then installs CheckType and Push as this enum's
/// generic type-check and push hooks. Each getter and IntToEnum pushes one enum value and returns
/// 1, the count of Lua results.
/// </summary>
public class UnityEngine_FullScreenMovieScalingModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FullScreenMovieScalingMode));
		// Passing null as the setter gives each member only a getter, so Lua scripts can read
		// these values but not assign them.
		L.RegVar("None", new LuaInterface.LuaCSFunction(get_None), null);
		L.RegVar("AspectFit", new LuaInterface.LuaCSFunction(get_AspectFit), null);
		L.RegVar("AspectFill", new LuaInterface.LuaCSFunction(get_AspectFill), null);
		L.RegVar("Fill", new LuaInterface.LuaCSFunction(get_Fill), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.FullScreenMovieScalingMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.FullScreenMovieScalingMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.FullScreenMovieScalingMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.FullScreenMovieScalingMode), L, pos);
	}


	/// <summary>
	/// Marks each static method as a native callback of type LuaCSFunction that Lua can invoke
	/// directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FullScreenMovieScalingMode.None);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AspectFit(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FullScreenMovieScalingMode.AspectFit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AspectFill(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FullScreenMovieScalingMode.AspectFill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Fill(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FullScreenMovieScalingMode.Fill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives a double that the cast truncates toward zero, so 2.7 becomes 2, and a
		// non-numeric argument gives 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check, so any integer becomes an enum value, even one matching
		// none of the four members.
		UnityEngine.FullScreenMovieScalingMode o = (UnityEngine.FullScreenMovieScalingMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}

}
