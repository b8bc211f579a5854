/*
 * Exposes the UIDragDropItem component to Lua scripts through the ToLua binding layer. Register
 * opens a class table for UIDragDropItem with MonoBehaviour as its base and binds two methods, the
 * equality and string-conversion metamethods, and a getter/setter pair for each field. It then
 * closes the table, and it must run against the LuaState before scripts touch these members. Each
 * callback reads its arguments from the Lua stack, converts them to C# values, reads or writes the
 * component, and returns how many values it pushed back. Exceptions are caught inside every
 * callback and handed to toluaL_exception, and the draggedItems pair works on one static list
 * rather than on an instance.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Static holder for the Lua callbacks; it keeps no state of its own, so every call works only on
/// the Lua stack it is given.
/// </summary>
public class UIDragDropItemWrap
{
	/// <summary>
	/// Builds the Lua-side class table. Every RegFunction and RegVar below sits between BeginClass
	/// and EndClass so that it lands in this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class to the already registered
		// parent, so members not bound here are looked up on the base class table.
		L.BeginClass(typeof(UIDragDropItem), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("StartDragging", new LuaCSFunction(UIDragDropItemWrap.StartDragging));
		L.RegFunction("StopDragging", new LuaCSFunction(UIDragDropItemWrap.StopDragging));
		// Lua uses __eq for == between two userdata values; it is routed to op_Equality so that
		// comparisons follow Unity's object rules.
		L.RegFunction("__eq", new LuaCSFunction(UIDragDropItemWrap.op_Equality));
		// String conversion uses the shared ToLua helper instead of a per-class callback.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar binds a Lua field name to a getter and a setter, so reading item.arg in Lua
		// calls get_arg and assigning item.arg calls set_arg.
		L.RegVar("arg", new LuaCSFunction(UIDragDropItemWrap.get_arg), new LuaCSFunction(UIDragDropItemWrap.set_arg));
		L.RegVar("DragEndEvtKey", new LuaCSFunction(UIDragDropItemWrap.get_DragEndEvtKey), new LuaCSFunction(UIDragDropItemWrap.set_DragEndEvtKey));
		L.RegVar("DragReleaseEvtKey", new LuaCSFunction(UIDragDropItemWrap.get_DragReleaseEvtKey), new LuaCSFunction(UIDragDropItemWrap.set_DragReleaseEvtKey));
		L.RegVar("DragStartEvtKey", new LuaCSFunction(UIDragDropItemWrap.get_DragStartEvtKey), new LuaCSFunction(UIDragDropItemWrap.set_DragStartEvtKey));
		L.RegVar("DragCloneStartOriginalEvtKey", new LuaCSFunction(UIDragDropItemWrap.get_DragCloneStartOriginalEvtKey), new LuaCSFunction(UIDragDropItemWrap.set_DragCloneStartOriginalEvtKey));
		L.RegVar("DraggingEvtKey", new LuaCSFunction(UIDragDropItemWrap.get_DraggingEvtKey), new LuaCSFunction(UIDragDropItemWrap.set_DraggingEvtKey));
		L.RegVar("root", new LuaCSFunction(UIDragDropItemWrap.get_root), new LuaCSFunction(UIDragDropItemWrap.set_root));
		L.RegVar("startMove", new LuaCSFunction(UIDragDropItemWrap.get_startMove), new LuaCSFunction(UIDragDropItemWrap.set_startMove));
		L.RegVar("scaleVec", new LuaCSFunction(UIDragDropItemWrap.get_scaleVec), new LuaCSFunction(UIDragDropItemWrap.set_scaleVec));
		L.RegVar("isExchange", new LuaCSFunction(UIDragDropItemWrap.get_isExchange), new LuaCSFunction(UIDragDropItemWrap.set_isExchange));
		L.RegVar("fromIndex", new LuaCSFunction(UIDragDropItemWrap.get_fromIndex), new LuaCSFunction(UIDragDropItemWrap.set_fromIndex));
		L.RegVar("toIndex", new LuaCSFunction(UIDragDropItemWrap.get_toIndex), new LuaCSFunction(UIDragDropItemWrap.set_toIndex));
		L.RegVar("pressAndHoldDelay", new LuaCSFunction(UIDragDropItemWrap.get_pressAndHoldDelay), new LuaCSFunction(UIDragDropItemWrap.set_pressAndHoldDelay));
		L.RegVar("restriction", new LuaCSFunction(UIDragDropItemWrap.get_restriction), new LuaCSFunction(UIDragDropItemWrap.set_restriction));
		L.RegVar("cloneOnDrag", new LuaCSFunction(UIDragDropItemWrap.get_cloneOnDrag), new LuaCSFunction(UIDragDropItemWrap.set_cloneOnDrag));
		L.RegVar("interactable", new LuaCSFunction(UIDragDropItemWrap.get_interactable), new LuaCSFunction(UIDragDropItemWrap.set_interactable));
		// Registered like the instance fields, but both of its callbacks use the static
		// UIDragDropItem.draggedItems, so it yields the same list whichever item it is read
		// through.
		L.RegVar("draggedItems", new LuaCSFunction(UIDragDropItemWrap.get_draggedItems), new LuaCSFunction(UIDragDropItemWrap.set_draggedItems));
		// Closes the table opened by BeginClass; registration of this class is complete only after
		// this call.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// compiled builds need for callbacks passed to native code; every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartDragging(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is required: the item itself, as in item:StartDragging().
			// Calling it with a dot and no argument fails this count and becomes a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject validates that slot 1 holds a UIDragDropItem before casting. The field
			// getters below use ToObject with a plain cast instead.
			UIDragDropItem uIDragDropItem = (UIDragDropItem)ToLua.CheckObject<UIDragDropItem>(L, 1);
			uIDragDropItem.StartDragging();
			// Zero means the Lua call returns no values.
			result = 0;
		}
		catch (Exception exception)
		{
			// The exception becomes a Lua error rather than unwinding into native code, and the
			// value from toluaL_exception is returned unchanged.
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopDragging(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are required: the item in slot 1 and the target GameObject in slot 2.
			ToLua.CheckArgsCount(L, 2);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)ToLua.CheckObject<UIDragDropItem>(L, 1);
			// Uses the non-generic CheckObject with an explicit type, then casts the result to
			// GameObject.
			GameObject target = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			uIDragDropItem.StopDragging(target);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	/// <summary>
	/// Implements the __eq metamethod registered above; both operands come straight off the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so an operand that is not a Unity object makes this
			// cast throw, and the catch below turns that into a Lua error. A nil operand becomes
			// null.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null, and two live references are equal only when they refer to the same object.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one value is returned to Lua.
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	/// <summary>
	/// Every instance getter follows this shape: item in slot 1, one value pushed, return 1. None
	/// of them checks the argument count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_arg(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception. It stays null
		// when slot 1 held nil.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A plain cast: nil in slot 1 gives null, and the field access below then throws
			// NullReferenceException. A value of another type throws InvalidCastException.
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string arg = uIDragDropItem.arg;
			LuaDLL.lua_pushstring(L, arg);
			result = 1;
		}
		catch (Exception exception)
		{
			// The object and a message naming the member are handed over together, so the raised
			// Lua error can say which field was indexed on a nil value.
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index arg on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragEndEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragEndEvtKey = uIDragDropItem.DragEndEvtKey;
			LuaDLL.lua_pushstring(L, dragEndEvtKey);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragEndEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragReleaseEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragReleaseEvtKey = uIDragDropItem.DragReleaseEvtKey;
			LuaDLL.lua_pushstring(L, dragReleaseEvtKey);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragReleaseEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragStartEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragStartEvtKey = uIDragDropItem.DragStartEvtKey;
			LuaDLL.lua_pushstring(L, dragStartEvtKey);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragStartEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragCloneStartOriginalEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragCloneStartOriginalEvtKey = uIDragDropItem.DragCloneStartOriginalEvtKey;
			LuaDLL.lua_pushstring(L, dragCloneStartOriginalEvtKey);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragCloneStartOriginalEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DraggingEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string draggingEvtKey = uIDragDropItem.DraggingEvtKey;
			LuaDLL.lua_pushstring(L, draggingEvtKey);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DraggingEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_root(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Transform is a Unity object and is pushed through the generic ToLua.Push overload.
			UnityEngine.Transform root = uIDragDropItem.root;
			ToLua.Push(L, root);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index root on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startMove(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			bool value = uIDragDropItem.startMove;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index startMove on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scaleVec(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			UnityEngine.Vector3 scaleVec = uIDragDropItem.scaleVec;
			// Vector3 has its own ToLua.Push overload.
			ToLua.Push(L, scaleVec);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index scaleVec on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isExchange(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Booleans are pushed as Lua booleans, not as numbers.
			bool value = uIDragDropItem.isExchange;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index isExchange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fromIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			int fromIndex = uIDragDropItem.fromIndex;
			// The int is pushed as a Lua integer. The matching setter accepts any Lua number and
			// truncates it.
			LuaDLL.lua_pushinteger(L, fromIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index fromIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_toIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			int toIndex = uIDragDropItem.toIndex;
			LuaDLL.lua_pushinteger(L, toIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index toIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pressAndHoldDelay(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			float pressAndHoldDelay = uIDragDropItem.pressAndHoldDelay;
			// The float widens to double for lua_pushnumber without loss.
			LuaDLL.lua_pushnumber(L, pressAndHoldDelay);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index pressAndHoldDelay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_restriction(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			UIDragDropItem.Restriction restriction = uIDragDropItem.restriction;
			// The enum value goes through a ToLua.Push overload rather than being pushed as a raw
			// number.
			ToLua.Push(L, restriction);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index restriction on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cloneOnDrag(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			bool value = uIDragDropItem.cloneOnDrag;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index cloneOnDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interactable(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			bool value = uIDragDropItem.interactable;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index interactable on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Static member: no item is read from the stack, and any arguments Lua passes are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_draggedItems(IntPtr L)
	{
		int result;
		try
		{
			// PushSealed pushes the list object itself under its exact generic type, so Lua sees
			// the List<UIDragDropItem> that the static field holds at this moment.
			ToLua.PushSealed<List<UIDragDropItem>>(L, UIDragDropItem.draggedItems);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	/// <summary>
	/// Every instance setter follows this shape: item in slot 1, new value in slot 2, return 0
	/// because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_arg(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// CheckString validates slot 2 before the assignment, so a failed check leaves the
			// field unchanged.
			string arg = ToLua.CheckString(L, 2);
			uIDragDropItem.arg = arg;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index arg on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragEndEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// As in set_arg, the value is checked first and assigned only after the check
			// succeeds.
			string dragEndEvtKey = ToLua.CheckString(L, 2);
			uIDragDropItem.DragEndEvtKey = dragEndEvtKey;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragEndEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragReleaseEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragReleaseEvtKey = ToLua.CheckString(L, 2);
			uIDragDropItem.DragReleaseEvtKey = dragReleaseEvtKey;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragReleaseEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragStartEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragStartEvtKey = ToLua.CheckString(L, 2);
			uIDragDropItem.DragStartEvtKey = dragStartEvtKey;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragStartEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragCloneStartOriginalEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string dragCloneStartOriginalEvtKey = ToLua.CheckString(L, 2);
			uIDragDropItem.DragCloneStartOriginalEvtKey = dragCloneStartOriginalEvtKey;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DragCloneStartOriginalEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DraggingEvtKey(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			string draggingEvtKey = ToLua.CheckString(L, 2);
			uIDragDropItem.DraggingEvtKey = draggingEvtKey;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index DraggingEvtKey on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_root(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Slot 2 must hold a Transform; any other value raises an error and root is left as it
			// was.
			UnityEngine.Transform root = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			uIDragDropItem.root = root;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index root on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startMove(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// luaL_checkboolean requires slot 2 to be a Lua boolean, so the component field is
			// written only when that check passes.
			bool startMove = LuaDLL.luaL_checkboolean(L, 2);
			uIDragDropItem.startMove = startMove;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index startMove on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scaleVec(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Uses ToVector3 rather than a Check variant to read the Lua value in slot 2.
			UnityEngine.Vector3 scaleVec = ToLua.ToVector3(L, 2);
			uIDragDropItem.scaleVec = scaleVec;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index scaleVec on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isExchange(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Same boolean check as set_startMove; the field is written only if it passes.
			bool isExchange = LuaDLL.luaL_checkboolean(L, 2);
			uIDragDropItem.isExchange = isExchange;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index isExchange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fromIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero: 3.7
			// becomes 3 and -2.5 becomes -2.
			int fromIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			uIDragDropItem.fromIndex = fromIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index fromIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_toIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// Same truncation as fromIndex: 4.9 from Lua is stored as 4.
			int toIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			uIDragDropItem.toIndex = toIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index toIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pressAndHoldDelay(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// The double from Lua is narrowed to float, so a value such as 0.1 is stored as the
			// nearest float, not the exact double.
			float pressAndHoldDelay = (float)LuaDLL.luaL_checknumber(L, 2);
			uIDragDropItem.pressAndHoldDelay = pressAndHoldDelay;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index pressAndHoldDelay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_restriction(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// CheckObject validates slot 2 against the nested Restriction enum type, then the
			// result is unboxed to the enum.
			UIDragDropItem.Restriction restriction = (UIDragDropItem.Restriction)ToLua.CheckObject(L, 2, typeof(UIDragDropItem.Restriction));
			uIDragDropItem.restriction = restriction;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index restriction on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cloneOnDrag(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// A boolean check again; the value in slot 2 is not converted from other Lua types
			// here.
			bool cloneOnDrag = LuaDLL.luaL_checkboolean(L, 2);
			uIDragDropItem.cloneOnDrag = cloneOnDrag;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index cloneOnDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interactable(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragDropItem uIDragDropItem = (UIDragDropItem)o;
			// The same boolean check guards the interactable flag.
			bool interactable = LuaDLL.luaL_checkboolean(L, 2);
			uIDragDropItem.interactable = interactable;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, o, "attempt to index interactable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_draggedItems(IntPtr L)
	{
		int result;
		try
		{
			// Reads the new list from slot 2 and leaves slot 1 unused, since the static field
			// needs no item.
			List<UIDragDropItem> draggedItems = (List<UIDragDropItem>)ToLua.CheckObject(L, 2, typeof(List<UIDragDropItem>));
			// Replaces the static reference, so every UIDragDropItem sees the new list from this
			// point on. The list previously held is simply dropped from the field.
			UIDragDropItem.draggedItems = draggedItems;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}
}
