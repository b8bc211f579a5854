/// <summary>
/// Exposes the fields of a UIButtonScale component to Lua so that scripts can read and write them
/// as ordinary table fields. Register runs once against a LuaState and binds each field name to a
/// getter and setter pair. When Lua reads or assigns one of those names, the matching callback
/// takes the component from stack index 1. It converts between the Lua value and the field's C#
/// type, and pushes either one result (getters) or nothing (setters). Every callback catches its
/// own exceptions and hands them to toluaL_exception, so a C# failure is raised as a Lua error
/// rather than crossing the native boundary.
/// </summary>
public class UIButtonScaleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before any RegFunction or RegVar call, and EndClass must close the
		// block. Naming MonoBehaviour as the base type lets Lua lookups for names not registered
		// here fall through to the MonoBehaviour binding.
		L.BeginClass(typeof(UIButtonScale), typeof(UnityEngine.MonoBehaviour), null);
		// Binds Lua's == operator for two wrapped components to op_Equality, so the comparison
		// follows Unity's Object equality instead of raw Lua reference identity.
		L.RegFunction("__eq", op_Equality);
		// Uses the shared ToLua string conversion, so tostring(button) in Lua needs no per-class
		// code.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and setter, so that btn.arg reads
		// through get_arg and btn.arg = "x" writes through set_arg. The names must match the Lua
		// code exactly, including the capitalised ClickSp.
		L.RegVar("arg", get_arg, set_arg);
		L.RegVar("evtKey", get_evtKey, set_evtKey);
		L.RegVar("pressArg", get_pressArg, set_pressArg);
		L.RegVar("pressEvtKey", get_pressEvtKey, set_pressEvtKey);
		L.RegVar("tweenTarget", get_tweenTarget, set_tweenTarget);
		L.RegVar("hover", get_hover, set_hover);
		L.RegVar("pressed", get_pressed, set_pressed);
		L.RegVar("duration", get_duration, set_duration);
		L.RegVar("isScaleHover", get_isScaleHover, set_isScaleHover);
		L.RegVar("ClickSp", get_ClickSp, set_ClickSp);
		L.RegVar("isUseScale", get_isUseScale, set_isUseScale);
		L.RegVar("isCoolTime", get_isCoolTime, set_isCoolTime);
		L.RegVar("coolTime", get_coolTime, set_coolTime);
		L.RegVar("sprite", get_sprite, set_sprite);
		L.RegVar("recoverClickTime", get_recoverClickTime, set_recoverClickTime);
		L.RegVar("isEnabled", get_isEnabled, set_isEnabled);
		// Closes the class table opened by BeginClass. Any registration added after this line
		// would not belong to UIButtonScale.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// A Lua __eq call supplies exactly two operands, and this check rejects any other
			// count before either value is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Casting to UnityEngine.Object rather than UIButtonScale makes the == below use
			// Unity's overloaded operator. A value that is not a Unity object fails the cast, and
			// the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's operator treats a destroyed object as equal to null, so a Lua comparison
			// against a destroyed button follows Unity semantics rather than plain reference
			// equality.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one result, the boolean just pushed, is on the stack.
			return 1;
		}
		catch (System.Exception e)
		{
			// This two-argument form has no receiver to inspect, so it simply converts the
			// exception into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_arg(System.IntPtr L)
	{
		// o is declared outside the try so the catch can still see whether stack index 1 produced
		// an object before the failure.
		object o = null;

		try
		{
			// For a field read, stack index 1 holds the table or userdata being indexed, which is
			// the component itself.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string ret = obj.arg;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			// Each getter pushes one value and returns 1. Returning 0 here would give Lua nothing
			// to read for the field.
			return 1;
		}
		catch (System.Exception e)
		{
			// When o stayed null, the failure came from indexing a nil receiver, and this message
			// describes that case. When o was set, the original exception is the relevant one.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_evtKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string ret = obj.evtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pressArg(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string ret = obj.pressArg;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressArg on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pressEvtKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string ret = obj.pressEvtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressEvtKey on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tweenTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			UnityEngine.Transform ret = obj.tweenTarget;
			// ToLua.Push selects the Lua representation from the static type of its argument, so a
			// Transform goes out as a wrapped Unity object rather than as a string or number.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hover(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			UnityEngine.Vector3 ret = obj.hover;
			// A Vector3 is a struct, and Push sends it to Lua as a vector value rather than a
			// reference to the field, so changing the Lua copy does not move the component's
			// field.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hover on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pressed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			UnityEngine.Vector3 ret = obj.pressed;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			float ret = obj.duration;
			// The float is widened to the double that Lua numbers use, so the value Lua sees can
			// show extra digits; 0.3f arrives as about 0.30000001192.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isScaleHover(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool ret = obj.isScaleHover;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isScaleHover on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ClickSp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string ret = obj.ClickSp;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ClickSp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUseScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool ret = obj.isUseScale;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isUseScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCoolTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool ret = obj.isCoolTime;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCoolTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_coolTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			float ret = obj.coolTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coolTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sprite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			UISprite ret = obj.sprite;
			// The UISprite reference is pushed as a wrapped object, so Lua code can reach the
			// sprite's own bound members through it.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_recoverClickTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			float ret = obj.recoverClickTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index recoverClickTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEnabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool ret = obj.isEnabled;
			// C# bool maps directly onto Lua's boolean type, with no truthiness conversion
			// involved.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isEnabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_arg(System.IntPtr L)
	{
		// Setters follow the getter pattern, with stack index 1 holding the component and index 2
		// holding the value on the right-hand side of the Lua assignment.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// The new value is read from index 2 before the field is written, so a failed read
			// leaves the field's old value in place.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.arg = arg0;
			// Returning 0 tells Lua that an assignment produces no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_evtKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.evtKey = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pressArg(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.pressArg = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressArg on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pressEvtKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.pressEvtKey = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressEvtKey on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tweenTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// CheckObject<Transform> validates the argument against the Transform type at stack
			// index 2 before the field is written.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.tweenTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_hover(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// ToVector3 converts the Lua-side vector at index 2 into a C# Vector3, which is stored
			// by value in the field.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.hover = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hover on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pressed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.pressed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// luaL_checknumber returns a double, and the cast to float drops precision. For
			// example, assigning 0.3 from Lua stores 0.3f, and reading it back yields about
			// 0.30000001192, so exact equality tests on the round-tripped value in Lua can fail.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isScaleHover(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// The boolean is read from index 2 through luaL_checkboolean rather than through Lua
			// truthiness.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isScaleHover = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isScaleHover on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ClickSp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ClickSp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ClickSp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUseScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isUseScale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isUseScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isCoolTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isCoolTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCoolTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_coolTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// The same narrowing from double to float applies to coolTime, so very small or very
			// precise durations set from Lua are rounded to float precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.coolTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coolTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sprite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// As with tweenTarget, the argument at index 2 is checked as a UISprite before the
			// field is replaced.
			UISprite arg0 = (UISprite)LuaInterface.ToLua.CheckObject<UISprite>(L, 2);
			obj.sprite = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_recoverClickTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			// recoverClickTime follows the same narrowing from a Lua number to float as duration
			// and coolTime.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.recoverClickTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index recoverClickTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isEnabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIButtonScale obj = (UIButtonScale)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// This is the last registered field. A new field needs a matching get_ and set_ pair
			// here as well as its own RegVar line in Register.
			obj.isEnabled = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// This error path is shared with get_isEnabled through the same message text, so Lua
			// reports reads and writes on a nil receiver with identical wording.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isEnabled on a nil value");
		}
	}
}
