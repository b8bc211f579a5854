/// <summary>
/// Exposes the UIPointTarget component to Lua through the ToLua binding layer. Register builds the
/// Lua class table, mapping the equality and string metamethods plus seven fields to the static
/// callbacks below. Each callback takes the component from Lua stack slot 1, reads or writes one
/// member, and returns how many values it pushed back. Any exception is caught and passed to
/// toluaL_exception, so C# errors reach Lua as Lua errors rather than unwinding through native
/// code.
/// </summary>
public class UIPointTargetWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call sits between BeginClass and EndClass, so each name is
	/// attached to the UIPointTarget table opened by BeginClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// MonoBehaviour is named as the base type, so members not registered here are left to the
		// base class binding.
		L.BeginClass(typeof(UIPointTarget), typeof(UnityEngine.MonoBehaviour));
		// __eq replaces Lua's reference comparison with Unity's object equality, implemented in
		// op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIPointTargetWrap.op_Equality));
		// The shared ToLua string conversion is reused rather than a UIPointTarget-specific
		// formatter.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so Lua reads and assignments of the field go
		// through these callbacks instead of touching the object directly.
		L.RegVar("target", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_target), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_target));
		L.RegVar("gameCamera", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_gameCamera), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_gameCamera));
		L.RegVar("uiCamera", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_uiCamera), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_uiCamera));
		L.RegVar("disableIfInvisible", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_disableIfInvisible), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_disableIfInvisible));
		L.RegVar("destroyWithTarget", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_destroyWithTarget), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_destroyWithTarget));
		L.RegVar("offset", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_offset), new LuaInterface.LuaCSFunction(UIPointTargetWrap.set_offset));
		// The setter is null, so isVisible is read-only from Lua.
		L.RegVar("isVisible", new LuaInterface.LuaCSFunction(UIPointTargetWrap.get_isVisible), null);
		L.EndClass();
	}

    /// <summary>
    /// Lua calls this for a == b when both operands share this metamethod; it pushes one boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required; any other count raises an error through the
			// catch block.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here, so a non-Unity operand makes the cast throw, and
			// the catch block reports that as a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as
			// equal to null, not plain reference equality.
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// The return value is the count of results left on the Lua stack, following the Lua C
			// function convention.
			result = 1;
		}
		catch (System.Exception e)
		{
			// No target object is passed, since the failure belongs to the comparison itself and
			// not to one instance.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target(System.IntPtr L)
	{
		// obj is declared outside the try so the catch block can hand it to toluaL_exception; it
		// stays null when slot 1 holds nil.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// A nil self leaves obj null, so the cast succeeds and the property read throws; a
			// wrong type throws at the cast. Both go to the catch block.
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			UnityEngine.Transform target = uIPointTarget.target;
			// The cast to UnityEngine.Object picks the Push overload for Unity objects.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)target);
			result = 1;
		}
		catch (System.Exception e)
		{
			// The nil-index message is given together with obj, which is null when self was nil.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index target on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gameCamera(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			UnityEngine.Camera gameCamera = uIPointTarget.gameCamera;
			// Camera is a sealed Unity type, so PushSealed is used rather than the general Push.
			LuaInterface.ToLua.PushSealed(L, gameCamera);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameCamera on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uiCamera(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			UnityEngine.Camera uiCamera = uIPointTarget.uiCamera;
			LuaInterface.ToLua.PushSealed(L, uiCamera);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index uiCamera on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disableIfInvisible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			bool disableIfInvisible = uIPointTarget.disableIfInvisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, disableIfInvisible);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index disableIfInvisible on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_destroyWithTarget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			bool destroyWithTarget = uIPointTarget.destroyWithTarget;
			LuaInterface.LuaDLL.lua_pushboolean(L, destroyWithTarget);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyWithTarget on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offset(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			// Vector3 is a struct, so this is a copy; the component's offset changes only when a
			// value is assigned back through set_offset.
			UnityEngine.Vector3 offset = uIPointTarget.offset;
			LuaInterface.ToLua.Push(L, offset);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index offset on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isVisible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			bool isVisible = uIPointTarget.isVisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, isVisible);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isVisible on a nil value");
		}
		return result;
	}

    /// <summary>
    /// Setters expect self in slot 1 and the new value in slot 2, and return 0 because they push
    /// nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			// CheckObject raises an error when slot 2 is not a Transform, before the field is
			// assigned.
			UnityEngine.Transform target = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			uIPointTarget.target = target;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index target on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gameCamera(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			// This uses the non-generic CheckObject form with an explicit type, checking the same
			// way as set_target.
			UnityEngine.Camera gameCamera = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			uIPointTarget.gameCamera = gameCamera;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameCamera on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uiCamera(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			UnityEngine.Camera uiCamera = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			uIPointTarget.uiCamera = uiCamera;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index uiCamera on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disableIfInvisible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			// luaL_checkboolean raises an error if slot 2 is not a boolean, so the field keeps its
			// old value.
			bool disableIfInvisible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPointTarget.disableIfInvisible = disableIfInvisible;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index disableIfInvisible on a nil value");
		}
		return result;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_destroyWithTarget(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			bool destroyWithTarget = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPointTarget.destroyWithTarget = destroyWithTarget;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyWithTarget on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offset(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPointTarget uIPointTarget = (UIPointTarget)obj;
			// ToVector3 converts the Lua value in slot 2 into a new Vector3, which replaces the
			// whole offset at once.
			UnityEngine.Vector3 offset = LuaInterface.ToLua.ToVector3(L, 2);
			uIPointTarget.offset = offset;
			result = 0;
		}
		catch (System.Exception e)
		{
			// A failure in ToVector3 or a nil self both reach this handler, so the component is
			// left unchanged.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index offset on a nil value");
		}
		return result;
	}
}
