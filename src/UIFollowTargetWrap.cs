/*
 * Gives Lua access to UIFollowTarget: its onChange callback, target transform, both cameras, the
 * disableIfInvisible and destroyWithTarget flags, the offset vector, and the read-only isVisible
 * flag. Register binds each name to a static callback, and it also publishes OnVisibilityChange as
 * a function that builds delegates from Lua functions. Assigning a Lua function to onChange runs
 * through CheckDelegate, and a delegate made by OnVisibilityChange can be stored the same way.
 * Getters push one value and return 1, setters check slot 2 and return 0, and equality returns one
 * boolean. Every callback catches exceptions and reports them as Lua errors via toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIFollowTargetWrap
{
	/// <summary>
	/// Registration order does not matter inside the BeginClass/EndClass pair, but every RegVar and
	/// RegFunction has to fall between them to land on the UIFollowTarget class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIFollowTarget), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("onChange", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_onChange), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_onChange));
		L.RegVar("target", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_target), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_target));
		L.RegVar("gameCamera", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_gameCamera), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_gameCamera));
		L.RegVar("uiCamera", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_uiCamera), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_uiCamera));
		L.RegVar("disableIfInvisible", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_disableIfInvisible), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_disableIfInvisible));
		L.RegVar("destroyWithTarget", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_destroyWithTarget), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_destroyWithTarget));
		L.RegVar("offset", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_offset), new LuaInterface.LuaCSFunction(UIFollowTargetWrap.set_offset));
		L.RegVar("isVisible", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.get_isVisible), null);
		// OnVisibilityChange is published as a function on the class, not as an instance member,
		// so Lua can build a delegate of that type and assign it to onChange.
		L.RegFunction("OnVisibilityChange", new LuaInterface.LuaCSFunction(UIFollowTargetWrap.UIFollowTarget_OnVisibilityChange));
		L.EndClass();
	}

	/// <summary>
	/// UnityEngine.Object's == decides the result, so a destroyed component equals nil on the Lua
	/// side; one boolean is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Casting to Delegate selects the delegate overload of Push; a null onChange is passed to Push
	/// unchanged, and no check for it is made here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onChange(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget obj = (UIFollowTarget)o;
			UIFollowTarget.OnVisibilityChange onChange = obj.onChange;
			LuaInterface.ToLua.Push(L, (Delegate)onChange);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onChange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			Transform target = uIFollowTarget.target;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)target);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gameCamera(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			Camera gameCamera = uIFollowTarget.gameCamera;
			// Camera goes through PushSealed with the field's static type, the same way UIFold's
			// list is pushed.
			LuaInterface.ToLua.PushSealed<Camera>(L, gameCamera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uiCamera(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			Camera uiCamera = uIFollowTarget.uiCamera;
			LuaInterface.ToLua.PushSealed<Camera>(L, uiCamera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disableIfInvisible(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			bool disableIfInvisible = uIFollowTarget.disableIfInvisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, disableIfInvisible);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index disableIfInvisible on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_destroyWithTarget(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			bool destroyWithTarget = uIFollowTarget.destroyWithTarget;
			LuaInterface.LuaDLL.lua_pushboolean(L, destroyWithTarget);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyWithTarget on a nil value");
		}
		return result;
	}

	/// <summary>
	/// offset is a Vector3 value and is pushed through the Vector3 overload of Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offset(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			Vector3 offset = uIFollowTarget.offset;
			LuaInterface.ToLua.Push(L, offset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
		return result;
	}

	/// <summary>
	/// isVisible has only this getter, because Register gives it a null setter, so Lua can read it
	/// but not assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isVisible(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)o;
			bool isVisible = uIFollowTarget.isVisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, isVisible);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isVisible on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CheckDelegate converts slot 2 to UIFollowTarget.OnVisibilityChange and raises on an
	/// incompatible value; on success it replaces the existing onChange.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onChange(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			UIFollowTarget.OnVisibilityChange onVisibilityChange = (UIFollowTarget.OnVisibilityChange)LuaInterface.ToLua.CheckDelegate<UIFollowTarget.OnVisibilityChange>(L, 2);
			uIFollowTarget.onChange = onVisibilityChange;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onChange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			Transform target = (Transform)LuaInterface.ToLua.CheckObject<Transform>(L, 2);
			uIFollowTarget.target = target;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index target on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gameCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			// The non-generic CheckObject with typeof(Camera) raises when slot 2 is not a Camera,
			// so gameCamera is never set to a wrong type; set_uiCamera checks in the same way.
			Camera gameCamera = (Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(Camera));
			uIFollowTarget.gameCamera = gameCamera;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uiCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			Camera uiCamera = (Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(Camera));
			uIFollowTarget.uiCamera = uiCamera;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index uiCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disableIfInvisible(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			// Only a Lua boolean is accepted; a number such as 0 or 1 makes luaL_checkboolean
			// raise rather than being read as a flag.
			bool disableIfInvisible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIFollowTarget.disableIfInvisible = disableIfInvisible;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index disableIfInvisible on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_destroyWithTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			bool destroyWithTarget = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIFollowTarget.destroyWithTarget = destroyWithTarget;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyWithTarget on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFollowTarget uIFollowTarget = (UIFollowTarget)obj;
			// ToVector3 reads slot 2 as a vector and, unlike the Check calls, does no type check
			// of its own.
			Vector3 offset = LuaInterface.ToLua.ToVector3(L, 2);
			uIFollowTarget.offset = offset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index offset on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Builds an OnVisibilityChange delegate from a Lua function in slot 1. With one argument it
	/// wraps the function alone; with two or more it also binds the table from slot 2 through the
	/// two-argument Create overload. The new delegate is pushed and 1 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UIFollowTarget_OnVisibilityChange(IntPtr L)
	{
		int result;
		try
		{
			// The stack size is read before any check so the branch below can choose the overload;
			// with zero arguments CheckLuaFunction raises, and any arguments after the second are
			// never read.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate obj = LuaInterface.DelegateTraits<UIFollowTarget.OnVisibilityChange>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// CheckLuaTable raises when slot 2 is not a table, so a non-table second argument
				// is an error rather than being dropped and handled as the single-argument case.
				LuaInterface.LuaTable luaTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate obj = LuaInterface.DelegateTraits<UIFollowTarget.OnVisibilityChange>.Create(func, luaTable);
				LuaInterface.ToLua.Push(L, obj);
			}
			// Both branches push exactly one delegate, so the count returned to Lua is 1 either
			// way.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
