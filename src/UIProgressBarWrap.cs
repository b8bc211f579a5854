/// <summary>
/// Exposes UIProgressBar to Lua through ToLua. Register declares the class with UIWidgetContainer
/// as its base type and binds each Lua-visible name to one of the private static callbacks below.
/// Each callback receives the raw Lua state, reads its arguments from numbered stack slots, calls
/// the matching UIProgressBar member, pushes any result and returns how many values it pushed. No
/// exception leaves a callback: each catch block hands it to toluaL_exception and returns that
/// call's result. Register has to run before Lua uses UIProgressBar, because the private callbacks
/// are reachable only through the bindings it creates.
/// </summary>
public class UIProgressBarWrap
{
	/// <summary>
	/// Builds the Lua-side class table. Method names go through RegFunction, and properties and
	/// fields go through RegVar as getter and setter pairs.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the registration scope that EndClass closes, so every RegFunction and
		// RegVar call must stay between them to land on the UIProgressBar table.
		L.BeginClass(typeof(UIProgressBar), typeof(UIWidgetContainer), null);
		L.RegFunction("ForceUpdate", new LuaInterface.LuaCSFunction(UIProgressBarWrap.ForceUpdate));
		L.RegFunction("OnPan", new LuaInterface.LuaCSFunction(UIProgressBarWrap.OnPan));
		L.RegFunction("SetValueSmooth", new LuaInterface.LuaCSFunction(UIProgressBarWrap.SetValueSmooth));
		L.RegFunction("SetValueSmooth2", new LuaInterface.LuaCSFunction(UIProgressBarWrap.SetValueSmooth2));
		L.RegFunction("SetValueNoSmooth", new LuaInterface.LuaCSFunction(UIProgressBarWrap.SetValueNoSmooth));
		// __eq is Lua's equality metamethod, so comparing two wrapped bars with == in Lua runs
		// op_Equality below. __tostring reuses ToLua's shared formatter instead of a callback from
		// this class.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIProgressBarWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("arg", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_arg), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_arg));
		L.RegVar("evtKey", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_evtKey), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_evtKey));
		L.RegVar("current", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_current), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_current));
		L.RegVar("onDragFinished", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_onDragFinished), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_onDragFinished));
		L.RegVar("thumb", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_thumb), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_thumb));
		L.RegVar("numberOfSteps", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_numberOfSteps), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_numberOfSteps));
		L.RegVar("onChange", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_onChange), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_onChange));
		L.RegVar("smoothSpeed", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_smoothSpeed), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_smoothSpeed));
		// A null setter makes cachedTransform and cachedCamera read-only from Lua. They are the
		// only two names registered here without a setter.
		L.RegVar("cachedTransform", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_cachedTransform), null);
		L.RegVar("cachedCamera", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_cachedCamera), null);
		L.RegVar("foregroundWidget", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_foregroundWidget), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_foregroundWidget));
		L.RegVar("backgroundWidget", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_backgroundWidget), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_backgroundWidget));
		L.RegVar("fillDirection", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_fillDirection), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_fillDirection));
		L.RegVar("value", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_value), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_value));
		L.RegVar("alpha", new LuaInterface.LuaCSFunction(UIProgressBarWrap.get_alpha), new LuaInterface.LuaCSFunction(UIProgressBarWrap.set_alpha));
		// OnDragFinished is registered as a function, not a variable. Calling it from Lua returns
		// a delegate of type UIProgressBar.OnDragFinished, which a script can then assign through
		// the onDragFinished setter.
		L.RegFunction("OnDragFinished", new LuaInterface.LuaCSFunction(UIProgressBarWrap.UIProgressBar_OnDragFinished));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForceUpdate(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is accepted: the bar itself. A colon call such as
			// bar:ForceUpdate() puts the bar in slot 1, and any extra argument fails the count
			// check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a UIProgressBar before the cast, so a wrong
			// type fails here instead of at the method call.
			var obj = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 1);
			obj.ForceUpdate();
			// Zero is the count of values pushed onto the Lua stack, so the Lua caller receives no
			// return value.
			result = 0;
		}
		catch (System.Exception e)
		{
			// Any failure above, including a failed argument check, ends up here, and the callback
			// returns whatever toluaL_exception returns instead of a value count.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPan(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			var obj = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 1);
			// Slot 2 is converted with ToVector2 rather than a Check call, unlike the numeric
			// arguments in the other methods.
			UnityEngine.Vector2 delta = LuaInterface.ToLua.ToVector2(L, 2);
			obj.OnPan(delta);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetValueSmooth(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			var obj = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 1);
			// luaL_checknumber yields a double and the cast narrows it to float. For example, 0.1
			// passed from Lua reaches SetValueSmooth as the nearest float, about 0.100000001.
			float val = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetValueSmooth(val);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetValueSmooth2(System.IntPtr L)
	{
		int result;
		try
		{
			// Three slots are required: the bar, the target value and the completion callback.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			var obj = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 1);
			float val = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must hold something CheckDelegate can turn into a System.Action, and
			// SetValueSmooth2 receives the result as its finish argument.
			System.Action finish = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			obj.SetValueSmooth2(val, finish);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetValueNoSmooth(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			var obj = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 1);
			// This uses the same double-to-float narrowing as SetValueSmooth. The two differ only
			// in which UIProgressBar method receives the value.
			float val = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetValueNoSmooth(val);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands go through ToObject and a plain cast rather than CheckObject. A nil
			// operand becomes null, and a non-Unity object throws InvalidCastException, which the
			// catch block handles.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The operands are typed as UnityEngine.Object, so Unity's overloaded == runs. That
			// operator treats a destroyed object as equal to null, and two nils compare equal,
			// giving true.
			bool o = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One value, the boolean pushed just above, is returned to Lua.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_arg(System.IntPtr L)
	{
		// obj is declared outside the try so the catch block can pass it to toluaL_exception along
		// with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// There is no CheckObject here; a direct cast is used. A nil receiver gives null and
			// the property read throws, while a receiver of another type throws
			// InvalidCastException. Both go to the catch block.
			UIProgressBar self = (UIProgressBar)obj;
			string ret = self.arg;
			// The string is pushed as a Lua string, and the single pushed value is reported by
			// returning 1.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			// The message names the member being read, so a failed access reports arg
			// specifically. Every getter and setter below follows this same pattern with its own
			// member name.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index arg on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			string ret = self.evtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index evtKey on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_current(System.IntPtr L)
	{
		int result;
		try
		{
			// current is static, so no receiver is read from the stack. The stored
			// UIProgressBar.current, whatever it is, is pushed directly.
			LuaInterface.ToLua.Push(L, UIProgressBar.current);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDragFinished(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UIProgressBar.OnDragFinished ret = self.onDragFinished;
			// The delegate is pushed back to Lua as-is. A value assigned earlier through
			// set_onDragFinished comes back through this getter.
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragFinished on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_thumb(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UnityEngine.Transform ret = self.thumb;
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index thumb on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_numberOfSteps(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			int ret = self.numberOfSteps;
			// numberOfSteps is pushed with lua_pushinteger, while the float members use
			// lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index numberOfSteps on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onChange(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			System.Collections.Generic.List<EventDelegate> ret = self.onChange;
			// PushSealed is used for the list type and for Camera below, while other object
			// results go through the general Push.
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<EventDelegate>>(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onChange on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_smoothSpeed(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			float ret = self.smoothSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index smoothSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cachedTransform(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UnityEngine.Transform ret = self.cachedTransform;
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index cachedTransform on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cachedCamera(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UnityEngine.Camera ret = self.cachedCamera;
			// This property has no matching setter, so assignments from Lua cannot reach it.
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index cachedCamera on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_foregroundWidget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UIWidget ret = self.foregroundWidget;
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index foregroundWidget on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_backgroundWidget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UIWidget ret = self.backgroundWidget;
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index backgroundWidget on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fillDirection(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UIProgressBar.FillDirection ret = self.fillDirection;
			// The enum value goes through the general Push, and set_fillDirection reads it back
			// with a type-checked CheckObject.
			LuaInterface.ToLua.Push(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index fillDirection on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_value(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			float ret = self.value;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index value on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_alpha(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			float ret = self.alpha;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// The new value must pass CheckString, so a non-string in slot 2 fails before the
			// field is changed.
			string arg = LuaInterface.ToLua.CheckString(L, 2);
			self.arg = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index arg on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			string arg = LuaInterface.ToLua.CheckString(L, 2);
			self.evtKey = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index evtKey on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_current(System.IntPtr L)
	{
		int result;
		try
		{
			// Only slot 2 is read, as the value being assigned. It must be a UIProgressBar, and
			// slot 1 is never read by this setter.
			var arg0 = (UIProgressBar)LuaInterface.ToLua.CheckObject<UIProgressBar>(L, 2);
			UIProgressBar.current = arg0;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onDragFinished(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// CheckDelegate converts slot 2 into an UIProgressBar.OnDragFinished, for example one
			// built by the OnDragFinished function registered in Register.
			var arg0 = (UIProgressBar.OnDragFinished)LuaInterface.ToLua.CheckDelegate<UIProgressBar.OnDragFinished>(L, 2);
			self.onDragFinished = arg0;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragFinished on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_thumb(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// thumb must be a Transform. CheckObject rejects other types before the assignment, so
			// a failed check leaves the old thumb in place.
			UnityEngine.Transform arg = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			self.thumb = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index thumb on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_numberOfSteps(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// The Lua number is truncated toward zero by the cast, so 2.7 becomes 2 and -1.5
			// becomes -1.
			int arg = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.numberOfSteps = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index numberOfSteps on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onChange(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// Slot 2 is checked against the exact List<EventDelegate> type before the cast. The
			// list that passes the check replaces the bar's onChange list.
			System.Collections.Generic.List<EventDelegate> arg = (System.Collections.Generic.List<EventDelegate>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<EventDelegate>));
			self.onChange = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onChange on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_smoothSpeed(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// The new speed goes through the same double-to-float narrowing as the numeric method
			// arguments.
			float arg = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.smoothSpeed = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index smoothSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_foregroundWidget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// This setter and set_backgroundWidget both require a UIWidget in slot 2 and differ
			// only in the member they assign.
			UIWidget arg = (UIWidget)LuaInterface.ToLua.CheckObject<UIWidget>(L, 2);
			self.foregroundWidget = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index foregroundWidget on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_backgroundWidget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			UIWidget arg = (UIWidget)LuaInterface.ToLua.CheckObject<UIWidget>(L, 2);
			self.backgroundWidget = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index backgroundWidget on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fillDirection(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// CheckObject returns the enum as an object checked against FillDirection, and the
			// cast unboxes it.
			UIProgressBar.FillDirection arg = (UIProgressBar.FillDirection)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIProgressBar.FillDirection));
			self.fillDirection = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index fillDirection on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_value(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			float arg = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The narrowed float is assigned through the value member, so any clamping or side
			// effects belong to UIProgressBar, not to this wrapper.
			self.value = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index value on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_alpha(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBar self = (UIProgressBar)obj;
			// alpha gets the same narrowing as value. The assignment happens only after the number
			// check succeeds.
			float arg = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.alpha = arg;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UIProgressBar_OnDragFinished(System.IntPtr L)
	{
		int result;
		try
		{
			// The stack height decides which delegate form to build. It is read before any slot is
			// checked.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Slot 1 must always be a Lua function. With zero arguments this check fails before
			// the branch is reached.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// With one argument, the delegate wraps the function alone. Any higher count takes the
			// else branch, which reads only slots 1 and 2, so a third argument is ignored.
			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// Slot 2 must be a Lua table. It is bound into the delegate together with the
				// function, for example bar.OnDragFinished(handler, owner).
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}
			// Either branch pushes exactly one delegate, so the count is the same in both cases.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
