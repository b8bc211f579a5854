/// <summary>
/// Exposes ActionMgr to Lua. Register declares the class with MonoBehaviour as its base and binds
/// each Lua-visible name to one of the static callbacks below, which all follow one pattern. Each
/// callback reads its arguments from the Lua stack starting at index 1, with the target object
/// first for instance members. It converts them to C# types, calls the matching ActionMgr member,
/// pushes any result and returns how many values it pushed. Any exception is caught and returned
/// through toluaL_exception, so it reaches the Lua caller as an error instead of escaping into
/// native code.
/// </summary>
public class ActionMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket every RegFunction and RegVar call; each name
		// registered between them becomes a member of the ActionMgr class on the Lua side.
		L.BeginClass(typeof(ActionMgr), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ParseACTData", ParseACTData);
		L.RegFunction("InitAnimation", InitAnimation);
		L.RegFunction("PlayAnimation", PlayAnimation);
		L.RegFunction("SetState", SetState);
		L.RegFunction("CurrAnimationTime", CurrAnimationTime);
		L.RegFunction("getAnimationLength", getAnimationLength);
		L.RegFunction("HasAnimation", HasAnimation);
		L.RegFunction("CurrAnimationLength", CurrAnimationLength);
		L.RegFunction("SetCullingType", SetCullingType);
		L.RegFunction("SetImmediately", SetImmediately);
		L.RegFunction("AddClipState", AddClipState);
		L.RegFunction("Clear", Clear);
		L.RegFunction("SetActionSpeed", SetActionSpeed);
		// __eq and __tostring are Lua metamethods, so == between two ActionMgr userdata and
		// tostring() on one are routed through these callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar takes a getter then a setter; passing null for one side leaves it unbound, so
		// CurClip and animation are read-only from Lua and speedAll is write-only.
		L.RegVar("avaType", get_avaType, set_avaType);
		L.RegVar("CurClip", get_CurClip, null);
		L.RegVar("animation", get_animation, null);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("speedAll", null, set_speedAll);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ParseACTData(System.IntPtr L)
	{
		try
		{
			// ParseACTData is static, so the Lua call carries no target object and the byte buffer
			// is argument 1; exactly one argument is accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			ActionMgr.ParseACTData(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.InitAnimation(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that the boolean just pushed is the call's single result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayAnimation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			// The int cast truncates the Lua number toward zero, so SetState(2.9) passes 2 and
			// SetState(-1.5) passes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SetState(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CurrAnimationTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			float o = obj.CurrAnimationTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getAnimationLength(System.IntPtr L)
	{
		try
		{
			// The overload is chosen by hand. With exactly two stack values, a string second
			// argument selects the string overload, and otherwise an int second argument selects
			// the int overload. Any other count or type falls through to the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				float o = obj.getAnimationLength(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
				// lua_tonumber is used without a check because CheckTypes<int> has already vetted
				// index 2.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				float o = obj.getAnimationLength(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ActionMgr.getAnimationLength");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasAnimation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The int test comes first here, the reverse of getAnimationLength, so a value that
			// passed both type checks would pick different overloads in the two methods.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				bool o = obj.HasAnimation(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				bool o = obj.HasAnimation(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ActionMgr.HasAnimation");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CurrAnimationLength(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			float o = obj.CurrAnimationLength();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCullingType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			// CheckObject with the enum type returns a boxed value, which the cast unboxes into
			// AnimationCullingType.
			UnityEngine.AnimationCullingType arg0 = (UnityEngine.AnimationCullingType)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCullingType));
			obj.SetCullingType(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetImmediately(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetImmediately(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddClipState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// AddClipState is static: the string is argument 1 and the number, truncated to int,
			// is argument 2.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ActionMgr.AddClipState(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Clear is static and takes no arguments; any argument passed from Lua is rejected by
			// CheckArgsCount.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ActionMgr.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetActionSpeed(System.IntPtr L)
	{
		try
		{
			// Three stack values are needed: the ActionMgr, a string, and a number narrowed from
			// double to float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ActionMgr obj = (ActionMgr)LuaInterface.ToLua.CheckObject<ActionMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetActionSpeed(arg0, arg1);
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
			// ToObject is not type-checked, so a value that is not a UnityEngine.Object makes the
			// cast throw into the catch. Comparing as UnityEngine.Object uses Unity's overloaded
			// ==, under which a destroyed object equals null.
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
	static int get_avaType(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand the possibly null target to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// The target is fetched with ToObject rather than CheckObject. If it is nil, reading
			// avaType throws a NullReferenceException, which the catch reports with the message
			// below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			int ret = obj.avaType;
			// pushinteger keeps this value an integer on the Lua side, unlike the float speed,
			// which is pushed with pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index avaType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CurClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			int ret = obj.CurClip;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CurClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_animation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			UnityEngine.Animation ret = obj.animation;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			float ret = obj.speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_avaType(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A setter receives the target at index 1 and the assigned value at index 2, matching
			// a Lua assignment obj.avaType = v; the number is truncated to int.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.avaType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index avaType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_speedAll(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ActionMgr obj = (ActionMgr)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// speedAll has no getter, so this assignment is the only access Lua has to it.
			obj.speedAll = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speedAll on a nil value");
		}
	}
}
