/// <summary>
/// Exposes a C# List&lt;UISpriteData&gt; to Lua through the LuaInterface binding layer. Register
/// records a Lua class whose functions and properties are the static callbacks below. Each callback
/// reads its arguments from the Lua stack, calls the matching List member on the receiver in slot
/// 1, pushes any result and returns how many values it pushed. Methods with several C# overloads
/// pick one by the number of Lua arguments, and by an argument's type where two overloads share a
/// count. Every callback catches exceptions and hands them to toluaL_exception, so a failure such
/// as a bad index comes back to Lua as an error.
/// </summary>
public class System_Collections_Generic_List_UISpriteDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Names the Lua class List_UISpriteData with object as its base; every RegFunction and
		// RegVar call up to EndClass attaches to this class.
		L.BeginClass(typeof(System.Collections.Generic.List<UISpriteData>), typeof(object), "List_UISpriteData");
		L.RegFunction("Add", new LuaInterface.LuaCSFunction(Add));
		L.RegFunction("AddRange", new LuaInterface.LuaCSFunction(AddRange));
		L.RegFunction("AsReadOnly", new LuaInterface.LuaCSFunction(AsReadOnly));
		L.RegFunction("BinarySearch", new LuaInterface.LuaCSFunction(BinarySearch));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("Contains", new LuaInterface.LuaCSFunction(Contains));
		L.RegFunction("CopyTo", new LuaInterface.LuaCSFunction(CopyTo));
		L.RegFunction("Exists", new LuaInterface.LuaCSFunction(Exists));
		L.RegFunction("Find", new LuaInterface.LuaCSFunction(Find));
		L.RegFunction("FindAll", new LuaInterface.LuaCSFunction(FindAll));
		L.RegFunction("FindIndex", new LuaInterface.LuaCSFunction(FindIndex));
		L.RegFunction("FindLast", new LuaInterface.LuaCSFunction(FindLast));
		L.RegFunction("FindLastIndex", new LuaInterface.LuaCSFunction(FindLastIndex));
		L.RegFunction("ForEach", new LuaInterface.LuaCSFunction(ForEach));
		L.RegFunction("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator));
		L.RegFunction("GetRange", new LuaInterface.LuaCSFunction(GetRange));
		L.RegFunction("IndexOf", new LuaInterface.LuaCSFunction(IndexOf));
		L.RegFunction("Insert", new LuaInterface.LuaCSFunction(Insert));
		L.RegFunction("InsertRange", new LuaInterface.LuaCSFunction(InsertRange));
		L.RegFunction("LastIndexOf", new LuaInterface.LuaCSFunction(LastIndexOf));
		L.RegFunction("Remove", new LuaInterface.LuaCSFunction(Remove));
		L.RegFunction("RemoveAll", new LuaInterface.LuaCSFunction(RemoveAll));
		L.RegFunction("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt));
		L.RegFunction("RemoveRange", new LuaInterface.LuaCSFunction(RemoveRange));
		L.RegFunction("Reverse", new LuaInterface.LuaCSFunction(Reverse));
		L.RegFunction("Sort", new LuaInterface.LuaCSFunction(Sort));
		L.RegFunction("ToArray", new LuaInterface.LuaCSFunction(ToArray));
		L.RegFunction("TrimExcess", new LuaInterface.LuaCSFunction(TrimExcess));
		L.RegFunction("TrueForAll", new LuaInterface.LuaCSFunction(TrueForAll));
		// Integer indexing is registered under two names each: .geti and get_Item share one
		// callback, and .seti and set_Item share another. Either form takes a 0-based index that
		// goes straight to the C# indexer.
		L.RegFunction(".geti", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction(".seti", new LuaInterface.LuaCSFunction(set_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(set_Item));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_List_UISpriteData));
		// this has only a getter (the setter is null); the getter returns the indexer binding
		// built in _this.
		L.RegVar("this", new LuaInterface.LuaCSFunction(_this), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Capacity is registered with a getter and a setter, while Count has a null setter, so Lua
		// can only read it.
		L.RegVar("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), new LuaInterface.LuaCSFunction(set_Capacity));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.EndClass();
	}

	/// <summary>
	/// Chooses a List constructor from the Lua arguments. No arguments gives an empty list, one int
	/// gives an empty list with that capacity, and one enumerable gives a list filled from it. The
	/// int test runs first, so a value that passes it never reaches the IEnumerable overload. Any
	/// other shape, such as two arguments, falls through to luaL_throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Collections_Generic_List_UISpriteData(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, and that count selects the
			// overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<UISpriteData> obj = new System.Collections.Generic.List<UISpriteData>();
				// Returning 1 tells Lua that the callback left one value, the new list, on the
				// stack.
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				// lua_tonumber yields a double and the cast truncates toward zero, so 4.9 becomes
				// capacity 4. A negative capacity makes the List constructor throw
				// ArgumentOutOfRangeException, which the catch turns into a Lua error.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Collections.Generic.List<UISpriteData> obj = new System.Collections.Generic.List<UISpriteData>(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.IEnumerable<UISpriteData>>(L, 1))
			{
				// ToObject is enough here because CheckTypes has already accepted slot 1 as
				// IEnumerable<UISpriteData>. The new list copies the sequence, so later changes to
				// the source do not appear in it.
				System.Collections.Generic.IEnumerable<UISpriteData> arg0 = (System.Collections.Generic.IEnumerable<UISpriteData>)LuaInterface.ToLua.ToObject(L, 1);
				System.Collections.Generic.List<UISpriteData> obj = new System.Collections.Generic.List<UISpriteData>(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}

			// Reached when the argument count or types match none of the three constructor shapes.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<UISpriteData>.New");
		}
		catch (System.Exception e)
		{
			// Exceptions do not leave the callback; toluaL_exception receives them, and its return
			// value is what the callback returns to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter that _this binds. It takes exactly the receiver and an index and returns the element
	/// at that 0-based index, the same way get_Item does.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects a call with any other number of stack values before the list
			// is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			// luaL_checknumber raises a Lua error for a non-number. The double is truncated, so
			// 1.5 reads element 1, and an index below 0 or at or above Count throws
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UISpriteData o = obj[arg0];
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter that _this binds. It needs the receiver, an index and a value, replaces the element
	/// at that index and pushes nothing. Writing at index Count throws, so only Add or Insert can
	/// grow the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _set_this(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UISpriteData arg1 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for the this variable. It copies the receiver in slot 1 to the top of the stack, and
	/// tolua_bindthis pairs it with _get_this and _set_this. One value is left for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _this(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, _set_this);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Appends one element at the end. Count grows by one and duplicates are allowed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Appends every element of the enumerable in slot 2 in enumeration order, growing Capacity as
	/// needed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Collections.Generic.IEnumerable<UISpriteData> arg0 = (System.Collections.Generic.IEnumerable<UISpriteData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IEnumerable<UISpriteData>>(L, 2);
			obj.AddRange(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns a ReadOnlyCollection that wraps this list rather than copying it. It shows later Add
	/// or Remove calls on the list but cannot change the list itself.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AsReadOnly(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Collections.ObjectModel.ReadOnlyCollection<UISpriteData> o = obj.AsReadOnly();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on argument count. With 2 arguments it uses the default comparer, with 3 it adds
	/// an IComparer, and with 5 it searches a range with a comparer. A count of 4, or any other
	/// count, reaches luaL_throw. The searched list or range must already be sorted by the same
	/// ordering.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BinarySearch(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				// A hit returns its index. A miss returns the bitwise complement of the insertion
				// point: a value that belongs before element 2 yields ~2 = -3, and Lua receives
				// that as a plain integer.
				int o = obj.BinarySearch(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				System.Collections.Generic.IComparer<UISpriteData> arg1 = (System.Collections.Generic.IComparer<UISpriteData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IComparer<UISpriteData>>(L, 3);
				int o = obj.BinarySearch(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				// In this overload the range comes first, with index in slot 2 and count in slot
				// 3, then the item and the comparer. This follows the C# parameter order, not the
				// order of the shorter overloads.
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UISpriteData arg2 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 4);
				System.Collections.Generic.IComparer<UISpriteData> arg3 = (System.Collections.Generic.IComparer<UISpriteData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IComparer<UISpriteData>>(L, 5);
				int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.BinarySearch");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes all elements, setting Count to 0 while Capacity stays as it was.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			obj.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Linear scan using the default equality comparer for UISpriteData; the answer is pushed as a
	/// Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Contains(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
			bool o = obj.Contains(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Copies list elements into a C# array taken from the arguments. With 2 arguments the whole
	/// list goes to the start of the array, and with 3 it starts writing at the given array index.
	/// With 5 it copies count elements from a list index to an array index. The array must have
	/// room: a 4-element list copied at array index 2 needs length 6 or more, or ArgumentException
	/// is raised. A count of 4 reaches luaL_throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CopyTo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData[] arg0 = LuaInterface.ToLua.CheckObjectArray<UISpriteData>(L, 2);
				obj.CopyTo(arg0);
				return 0;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData[] arg0 = LuaInterface.ToLua.CheckObjectArray<UISpriteData>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.CopyTo(arg0, arg1);
				return 0;
			}
			else if (count == 5)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UISpriteData[] arg1 = LuaInterface.ToLua.CheckObjectArray<UISpriteData>(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.CopyTo(arg0, arg1, arg2, arg3);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.CopyTo");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls the Predicate that CheckDelegate built from slot 2 on each element until one returns
	/// true. An empty list gives false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Exists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			bool o = obj.Exists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the first element the predicate accepts, or default(UISpriteData) when none does. A
	/// miss and a stored default value therefore look the same to the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			UISpriteData o = obj.Find(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a new list of every matching element in its original order and pushes it the same way
	/// the constructor does. When nothing matches, the result is an empty list object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			System.Collections.Generic.List<UISpriteData> o = obj.FindAll(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With 2 arguments it searches the whole list, with 3 from startIndex to the end, and with 4
	/// count elements starting at startIndex; for example, (2, 3, p) tests indexes 2, 3 and 4. It
	/// returns the first matching index or -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
				int o = obj.FindIndex(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Predicate<UISpriteData> arg1 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 3);
				int o = obj.FindIndex(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Predicate<UISpriteData> arg2 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 4);
				int o = obj.FindIndex(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.FindIndex");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Scans from the end and returns the last element the predicate accepts, or
	/// default(UISpriteData) if none.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindLast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			UISpriteData o = obj.FindLast(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Searches backwards. With 3 arguments it scans from startIndex down to 0. With 4 it scans
	/// count elements ending at startIndex, so (7, 3, p) on a 10-element list tests 7, 6 and 5. It
	/// returns the highest matching index in the range or -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindLastIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
				int o = obj.FindLastIndex(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Predicate<UISpriteData> arg1 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 3);
				int o = obj.FindLastIndex(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Predicate<UISpriteData> arg2 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 4);
				int o = obj.FindLastIndex(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.FindLastIndex");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Runs the Action from slot 2 once per element in index order and pushes nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ForEach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Action<UISpriteData> arg0 = (System.Action<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Action<UISpriteData>>(L, 2);
			obj.ForEach(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The List's struct enumerator is boxed into a non-generic IEnumerator before it is pushed.
	/// Changing the list while that enumerator is in use makes its MoveNext throw
	/// InvalidOperationException.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnumerator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Collections.IEnumerator o =  obj.GetEnumerator();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns a new list of count elements starting at index, and index + count must not exceed
	/// Count. On a 5-element list, (1, 3) gives elements 1 to 3, while (3, 3) throws
	/// ArgumentException. Adding to or removing from the result leaves this list unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<UISpriteData> o = obj.GetRange(arg0, arg1);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the first index of the item using the default equality comparer, or -1. With 3
	/// arguments the search runs from index to the end, and with 4 it covers count elements
	/// starting at index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int o = obj.IndexOf(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int o = obj.IndexOf(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int o = obj.IndexOf(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.IndexOf");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Inserts before the given 0-based position and shifts later elements up by one. The index may
	/// equal Count to append; anything outside 0 to Count throws ArgumentOutOfRangeException.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UISpriteData arg1 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 3);
			obj.Insert(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Inserts all elements of the enumerable at index in enumeration order, with the same 0 to
	/// Count bound as Insert.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InsertRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.IEnumerable<UISpriteData> arg1 = (System.Collections.Generic.IEnumerable<UISpriteData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IEnumerable<UISpriteData>>(L, 3);
			obj.InsertRange(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backward search that returns the last index of the item, or -1. With 3 arguments it runs
	/// from index down to 0. With 4 it covers count elements ending at index, so (item, 6, 3)
	/// checks 6, 5 and 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LastIndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int o = obj.LastIndexOf(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int o = obj.LastIndexOf(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int o = obj.LastIndexOf(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.LastIndexOf");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes only the first equal element, and any later duplicates stay. It pushes true if an
	/// element was found and removed, false otherwise.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			UISpriteData arg0 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 2);
			bool o = obj.Remove(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes every element the predicate accepts and pushes how many were removed, which is 0
	/// when nothing matched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			int o = obj.RemoveAll(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes the element at a 0-based index and shifts later ones down. The index must be in 0 to
	/// Count-1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes count elements starting at index: (1, 2) on [a, b, c, d] leaves [a, d]. If index +
	/// count goes past Count, it throws ArgumentException.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveRange(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With 1 argument it reverses the whole list. With 3 it reverses count elements from index, so
	/// (1, 3) on [a, b, c, d, e] gives [a, d, c, b, e]. Two arguments reach luaL_throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Reverse(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				obj.Reverse();
				return 0;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.Reverse(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.Reverse");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With 1 argument it sorts with the default comparer, with 2 it uses a Comparison delegate or
	/// an IComparer, and with 4 it sorts a range with an IComparer. Three arguments, or any other
	/// count, reach luaL_throw. The sort is not stable, so equal elements may change order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Sort(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				// If the default comparer cannot compare UISpriteData values, Sort throws
				// InvalidOperationException, which becomes a Lua error.
				obj.Sort();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Comparison<UISpriteData>>(L, 2))
			{
				// The Comparison check runs before the IComparer check, so a slot-2 value accepted
				// as a Comparison is never tried as an IComparer. Once CheckTypes has passed,
				// ToObject is enough for the conversion.
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				System.Comparison<UISpriteData> arg0 = (System.Comparison<UISpriteData>)LuaInterface.ToLua.ToObject(L, 2);
				obj.Sort(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.IComparer<UISpriteData>>(L, 2))
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				System.Collections.Generic.IComparer<UISpriteData> arg0 = (System.Collections.Generic.IComparer<UISpriteData>)LuaInterface.ToLua.ToObject(L, 2);
				obj.Sort(arg0);
				return 0;
			}
			else if (count == 4)
			{
				System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
				// Range form: sorts count elements starting at index and leaves elements outside
				// the range where they are.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Collections.Generic.IComparer<UISpriteData> arg2 = (System.Collections.Generic.IComparer<UISpriteData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IComparer<UISpriteData>>(L, 4);
				obj.Sort(arg0, arg1, arg2);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UISpriteData>.Sort");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Copies the current elements into a new array, so later changes to the list do not alter that
	/// array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			UISpriteData[] o = obj.ToArray();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shrinks Capacity to Count only when the unused space exceeds about ten percent of the
	/// capacity; otherwise it leaves the list as it is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TrimExcess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			obj.TrimExcess();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes true only if the predicate accepts every element. It stops at the first rejection,
	/// and an empty list gives true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TrueForAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			System.Predicate<UISpriteData> arg0 = (System.Predicate<UISpriteData>)LuaInterface.ToLua.CheckDelegate<System.Predicate<UISpriteData>>(L, 2);
			bool o = obj.TrueForAll(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Indexer read shared by .geti and get_Item. The number in slot 2 is truncated and used as a
	/// 0-based index, so reading at Count or beyond throws ArgumentOutOfRangeException instead of
	/// returning nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UISpriteData o = obj[arg0];
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Indexer write shared by .seti and set_Item. It replaces an existing element, pushes nothing
	/// and cannot extend the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UISpriteData>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UISpriteData arg1 = (UISpriteData)LuaInterface.ToLua.CheckObject<UISpriteData>(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the methods, the property accessors take the receiver with ToObject and no type
	/// check. If ToObject yields null, reading Capacity throws NullReferenceException, and a
	/// non-list value fails the cast with InvalidCastException. o is declared outside the try so
	/// that the catch can pass whatever was read to toluaL_exception along with the nil-index
	/// message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)o;
			// Capacity is the size of the backing array and is never below Count.
			int ret = obj.Capacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}

	/// <summary>
	/// Reports how many elements are stored, which bounds every index-based callback: valid element
	/// indexes run from 0 to Count-1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}

	/// <summary>
	/// Setting Capacity below Count throws ArgumentOutOfRangeException. Setting it to the current
	/// value changes nothing, and a different valid value reallocates the backing array and copies
	/// the elements.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UISpriteData> obj = (System.Collections.Generic.List<UISpriteData>)o;
			// The new capacity is truncated toward zero like every other numeric argument, so 10.8
			// sets a capacity of 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Capacity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}
}
