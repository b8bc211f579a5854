/// <summary>
/// Exposes UIPopupList to Lua. Register declares the class under its base UIWidgetContainer and
/// binds each Lua-visible name to one of the static callbacks below. Every field gets a getter
/// paired with a setter, except isOpen, data and isColliderEnabled, whose setter slot is null. Each
/// callback reads its arguments from Lua stack slots (slot 1 is the popup for instance members,
/// slot 2 the argument or assigned value), calls into UIPopupList, and returns how many values it
/// pushed back. Exceptions raised inside a callback body are caught and converted into Lua errors
/// through toluaL_exception. The wrapper keeps no state of its own; the only shared state it
/// touches is UIPopupList's static current and isOpen.
/// </summary>
public class UIPopupListWrap
{
	/// <summary>
	/// The class has no fields, so an instance carries nothing; Register and every callback are
	/// static and are used without constructing it.
	/// </summary>
	public UIPopupListWrap()
	{
	}

	/// <summary>
	/// Must run on a LuaState before any Lua code refers to UIPopupList, because the names below
	/// exist on the Lua side only after these registrations.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class block that every following RegFunction and RegVar call attaches to, and
		// names UIWidgetContainer as its base type.
		L.BeginClass(typeof(UIPopupList), typeof(UIWidgetContainer), null);
		// Each RegFunction maps a Lua method name to a callback with the LuaCSFunction signature,
		// which takes the raw state pointer and returns a result count.
		L.RegFunction("ResetCurrentItem", new LuaInterface.LuaCSFunction(UIPopupListWrap.ResetCurrentItem));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(UIPopupListWrap.Clear));
		L.RegFunction("AddItem", new LuaInterface.LuaCSFunction(UIPopupListWrap.AddItem));
		L.RegFunction("RemoveItem", new LuaInterface.LuaCSFunction(UIPopupListWrap.RemoveItem));
		L.RegFunction("RemoveItemByData", new LuaInterface.LuaCSFunction(UIPopupListWrap.RemoveItemByData));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(UIPopupListWrap.Close));
		L.RegFunction("CloseSelf", new LuaInterface.LuaCSFunction(UIPopupListWrap.CloseSelf));
		L.RegFunction("Show", new LuaInterface.LuaCSFunction(UIPopupListWrap.Show));
		// Binding __eq lets Lua's == operator on two UIPopupList values run op_Equality instead of
		// comparing userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIPopupListWrap.op_Equality));
		// __tostring reuses ToLua's shared op_ToString rather than a callback from this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// current is static on UIPopupList, yet it is registered with RegVar like the instance
		// fields; its getter and setter read no instance from slot 1.
		L.RegVar("current", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_current), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_current));
		L.RegVar("arg", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_arg), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_arg));
		L.RegVar("evtKey", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_evtKey), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_evtKey));
		L.RegVar("show_evtKey", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_show_evtKey), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_show_evtKey));
		L.RegVar("show_arg", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_show_arg), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_show_arg));
		L.RegVar("close_evtKey", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_close_evtKey), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_close_evtKey));
		L.RegVar("close_arg", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_close_arg), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_close_arg));
		L.RegVar("backItemGo", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_backItemGo), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_backItemGo));
		L.RegVar("IsChangeLbColor", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_IsChangeLbColor), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_IsChangeLbColor));
		L.RegVar("disX", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_disX), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_disX));
		L.RegVar("disY", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_disY), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_disY));
		L.RegVar("atlas", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_atlas), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_atlas));
		L.RegVar("bitmapFont", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_bitmapFont), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_bitmapFont));
		L.RegVar("trueTypeFont", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_trueTypeFont), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_trueTypeFont));
		L.RegVar("fontSize", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_fontSize), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_fontSize));
		L.RegVar("fontStyle", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_fontStyle), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_fontStyle));
		L.RegVar("backgroundSprite", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_backgroundSprite), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_backgroundSprite));
		L.RegVar("highlightSprite", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_highlightSprite), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_highlightSprite));
		L.RegVar("backgroudItemSprite", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_backgroudItemSprite), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_backgroudItemSprite));
		L.RegVar("position", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_position), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_position));
		L.RegVar("alignment", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_alignment), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_alignment));
		L.RegVar("items", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_items), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_items));
		L.RegVar("itemData", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_itemData), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_itemData));
		L.RegVar("padding", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_padding), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_padding));
		L.RegVar("textColor", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_textColor), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_textColor));
		L.RegVar("backgroundColor", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_backgroundColor), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_backgroundColor));
		L.RegVar("highlightColor", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_highlightColor), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_highlightColor));
		L.RegVar("lbColor", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_lbColor), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_lbColor));
		L.RegVar("isAnimated", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_isAnimated), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_isAnimated));
		L.RegVar("isLocalized", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_isLocalized), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_isLocalized));
		L.RegVar("separatePanel", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_separatePanel), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_separatePanel));
		L.RegVar("openOn", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_openOn), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_openOn));
		L.RegVar("onChange", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_onChange), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_onChange));
		L.RegVar("source", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_source), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_source));
		L.RegVar("ambigiousFont", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_ambigiousFont), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_ambigiousFont));
		// Passing null as the setter makes isOpen readable but not assignable through this
		// binding; data and isColliderEnabled below follow the same pattern.
		L.RegVar("isOpen", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_isOpen), null);
		L.RegVar("value", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_value), new LuaInterface.LuaCSFunction(UIPopupListWrap.set_value));
		L.RegVar("data", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_data), null);
		L.RegVar("isColliderEnabled", new LuaInterface.LuaCSFunction(UIPopupListWrap.get_isColliderEnabled), null);
		// Closes the block opened by BeginClass, so every registration for UIPopupList has to come
		// before this call.
		L.EndClass();
	}

	/// <summary>
	/// Lua call popup:ResetCurrentItem(x); the colon call puts the popup in slot 1 and x in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetCurrentItem(System.IntPtr L)
	{
		int result;
		try
		{
			// The count includes the popup itself, so popup:ResetCurrentItem() with no argument
			// has only one slot and fails here before the popup is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject<UIPopupList> verifies the type of slot 1, unlike the field getters,
			// which read slot 1 with ToObject and rely on the cast.
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			// ToVarObject accepts any Lua value as a plain object, so this wrapper places no
			// restriction on its type; matching it to an item is left to
			// UIPopupList.ResetCurrentItem.
			object obj = LuaInterface.ToLua.ToVarObject(L, 2);
			uIPopupList.ResetCurrentItem(obj);
			// Zero results: the Lua call returns nothing.
			result = 0;
		}
		catch (System.Exception ex)
		{
			// The catch hands the exception to toluaL_exception and returns whatever count that
			// call gives back.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Lua call popup:Clear(); the popup is the only stack slot allowed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one slot, the popup, so any extra argument passed from Lua makes this check
			// fail.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			uIPopupList.Clear();
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Serves both AddItem overloads under one Lua name, choosing between them by how many values
	/// are on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddItem(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every slot including the popup: popup:AddItem("Red") gives 2 and
			// popup:AddItem("Red", 5) gives 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
				// The item text is read from slot 2 with CheckString.
				string item = LuaInterface.ToLua.CheckString(L, 2);
				uIPopupList.AddItem(item);
				result = 0;
			}
			else if (count == 3)
			{
				UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
				string item = LuaInterface.ToLua.CheckString(L, 2);
				// The optional third value can be any Lua value; it goes with the text to the
				// two-argument AddItem, and RemoveItemByData takes a value of the same kind.
				object itemData = LuaInterface.ToLua.ToVarObject(L, 3);
				uIPopupList.AddItem(item, itemData);
				result = 0;
			}
			else
			{
				// Any other count, such as popup:AddItem() with one slot or three arguments giving
				// four, raises a Lua error naming the method; the value luaL_throw returns becomes
				// this callback's result.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIPopupList.AddItem");
			}
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Lua call popup:RemoveItem(text); the item is identified by its text, while RemoveItemByData
	/// below identifies it by its data value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			// The text must be read as a string from slot 2; how it is matched against the list is
			// decided inside UIPopupList.RemoveItem.
			string item = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.RemoveItem(item);
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Lua call popup:RemoveItemByData(value), the data-keyed counterpart of RemoveItem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveItemByData(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			// As in ResetCurrentItem, ToVarObject lets the data be any Lua value, so a number, a
			// string or a table all reach UIPopupList unchanged in kind.
			object data = LuaInterface.ToLua.ToVarObject(L, 2);
			uIPopupList.RemoveItemByData(data);
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Close is static on UIPopupList and needs no popup.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Close(System.IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments means Lua must use dot syntax, UIPopupList.Close(); a colon call on a
			// popup would put that popup in slot 1 and fail this count.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UIPopupList.Close();
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Instance counterpart of the static Close: it needs the popup in slot 1 and nothing else.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CloseSelf(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			uIPopupList.CloseSelf();
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Lua call popup:Show(); like CloseSelf it takes only the popup.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Show(System.IntPtr L)
	{
		int result;
		try
		{
			// Extra arguments are refused, so popup:Show(true) fails the count check instead of
			// being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIPopupList uIPopupList = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 1);
			uIPopupList.Show();
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Runs when Lua compares two values with ==; it always pushes one boolean on success.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a slot holding something other than a
			// UnityEngine.Object makes this cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Because both operands are typed as UnityEngine.Object, Unity's overloaded == is
			// used, which treats a destroyed object as equal to null.
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one result is reported.
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Static getter for UIPopupList.current; no instance is read from the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_current(System.IntPtr L)
	{
		int result;
		try
		{
			// The cast to UnityEngine.Object selects the Push overload for Unity objects.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)UIPopupList.current);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Getter for arg; obj is declared before the try so the catch can still pass whatever slot 1
	/// held, together with the indexing message, to toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check: a non-popup in slot 1 makes the cast on the next line
			// throw, and a null makes the field read throw, both ending in the catch below.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string arg = uIPopupList.arg;
			// The string field is pushed as a Lua string and one result is reported.
			LuaInterface.LuaDLL.lua_pushstring(L, arg);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for evtKey, built the same way as get_arg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string evtKey = uIPopupList.evtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, evtKey);
			result = 1;
		}
		catch (System.Exception ex)
		{
			// The message names evtKey, so the Lua error shows which field access failed.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for show_evtKey; one string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_show_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string show_evtKey = uIPopupList.show_evtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, show_evtKey);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index show_evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for show_arg, paired with set_show_arg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_show_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string show_arg = uIPopupList.show_arg;
			LuaInterface.LuaDLL.lua_pushstring(L, show_arg);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index show_arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for close_evtKey; one string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_close_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string close_evtKey = uIPopupList.close_evtKey;
			LuaInterface.LuaDLL.lua_pushstring(L, close_evtKey);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index close_evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for close_arg, paired with set_close_arg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_close_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string close_arg = uIPopupList.close_arg;
			LuaInterface.LuaDLL.lua_pushstring(L, close_arg);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index close_arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for backItemGo, which is a string on UIPopupList and is pushed as one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_backItemGo(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backItemGo = uIPopupList.backItemGo;
			LuaInterface.LuaDLL.lua_pushstring(L, backItemGo);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backItemGo on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for IsChangeLbColor; the bool arrives in Lua as a boolean through lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsChangeLbColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isChangeLbColor = uIPopupList.IsChangeLbColor;
			LuaInterface.LuaDLL.lua_pushboolean(L, isChangeLbColor);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index IsChangeLbColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for disX; the float is handed to lua_pushnumber, so Lua sees an ordinary number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disX(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			float disX = uIPopupList.disX;
			LuaInterface.LuaDLL.lua_pushnumber(L, disX);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index disX on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for disY, mirroring get_disX.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disY(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			float disY = uIPopupList.disY;
			LuaInterface.LuaDLL.lua_pushnumber(L, disY);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index disY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for atlas; the cast to UnityEngine.Object picks the Push overload for Unity objects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atlas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIAtlas atlas = uIPopupList.atlas;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)atlas);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for bitmapFont, pushed the same way as atlas.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bitmapFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIFont bitmapFont = uIPopupList.bitmapFont;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)bitmapFont);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index bitmapFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for trueTypeFont; PushSealed&lt;Font&gt; pushes the value under its declared type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trueTypeFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Font trueTypeFont = uIPopupList.trueTypeFont;
			LuaInterface.ToLua.PushSealed<UnityEngine.Font>(L, trueTypeFont);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index trueTypeFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for fontSize; lua_pushinteger hands the int to Lua as an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fontSize(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			int fontSize = uIPopupList.fontSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, fontSize);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index fontSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for fontStyle; boxing to System.Enum selects the enum overload of Push, and
	/// set_fontStyle reads the value back with CheckObject against typeof(FontStyle).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fontStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.FontStyle fontStyle = uIPopupList.fontStyle;
			LuaInterface.ToLua.Push(L, (System.Enum)fontStyle);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index fontStyle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for backgroundSprite; one string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_backgroundSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backgroundSprite = uIPopupList.backgroundSprite;
			LuaInterface.LuaDLL.lua_pushstring(L, backgroundSprite);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroundSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for highlightSprite; one string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_highlightSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string highlightSprite = uIPopupList.highlightSprite;
			LuaInterface.LuaDLL.lua_pushstring(L, highlightSprite);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index highlightSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for backgroudItemSprite, named as UIPopupList spells it so the Lua name matches the
	/// field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_backgroudItemSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backgroudItemSprite = uIPopupList.backgroudItemSprite;
			LuaInterface.LuaDLL.lua_pushstring(L, backgroudItemSprite);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroudItemSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for position; the nested UIPopupList.Position enum is pushed through the System.Enum
	/// overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_position(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIPopupList.Position position = uIPopupList.position;
			LuaInterface.ToLua.Push(L, (System.Enum)position);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index position on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for alignment, an NGUIText.Alignment enum pushed the same way as position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_alignment(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			NGUIText.Alignment alignment = uIPopupList.alignment;
			LuaInterface.ToLua.Push(L, (System.Enum)alignment);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index alignment on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for items; the List&lt;string&gt; is pushed with PushSealed under its declared
	/// generic type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_items(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			System.Collections.Generic.List<string> items = uIPopupList.items;
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<string>>(L, items);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index items on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for itemData, a List&lt;object&gt; pushed like items; set_itemData accepts the same
	/// list type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_itemData(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			System.Collections.Generic.List<object> itemData = uIPopupList.itemData;
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<object>>(L, itemData);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index itemData on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for padding; the Vector2 overload of Push is used, and set_padding reads it back with
	/// ToVector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_padding(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Vector2 padding = uIPopupList.padding;
			LuaInterface.ToLua.Push(L, padding);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index padding on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for textColor through the Color overload of Push; set_textColor reads it back with
	/// ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_textColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color textColor = uIPopupList.textColor;
			LuaInterface.ToLua.Push(L, textColor);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index textColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for backgroundColor, handled like textColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_backgroundColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color backgroundColor = uIPopupList.backgroundColor;
			LuaInterface.ToLua.Push(L, backgroundColor);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroundColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for highlightColor, handled like textColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_highlightColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color highlightColor = uIPopupList.highlightColor;
			LuaInterface.ToLua.Push(L, highlightColor);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index highlightColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for lbColor, handled like textColor; IsChangeLbColor is exposed separately above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lbColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color lbColor = uIPopupList.lbColor;
			LuaInterface.ToLua.Push(L, lbColor);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index lbColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for isAnimated; one boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isAnimated(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isAnimated = uIPopupList.isAnimated;
			LuaInterface.LuaDLL.lua_pushboolean(L, isAnimated);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index isAnimated on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for isLocalized; one boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isLocalized(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isLocalized = uIPopupList.isLocalized;
			LuaInterface.LuaDLL.lua_pushboolean(L, isLocalized);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index isLocalized on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for separatePanel; one boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_separatePanel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool separatePanel = uIPopupList.separatePanel;
			LuaInterface.LuaDLL.lua_pushboolean(L, separatePanel);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index separatePanel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for openOn, a nested UIPopupList.OpenOn enum pushed through the System.Enum overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_openOn(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIPopupList.OpenOn openOn = uIPopupList.openOn;
			LuaInterface.ToLua.Push(L, (System.Enum)openOn);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index openOn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onChange; the List&lt;EventDelegate&gt; is pushed with PushSealed under its
	/// declared type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onChange(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			System.Collections.Generic.List<EventDelegate> onChange = uIPopupList.onChange;
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<EventDelegate>>(L, onChange);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onChange on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for source; PushSealed&lt;GameObject&gt; pushes it under its declared type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_source(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.GameObject source = uIPopupList.source;
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, source);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index source on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for ambigiousFont; its declared type is UnityEngine.Object, so the general Object
	/// overload of Push is used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ambigiousFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Object ambigiousFont = uIPopupList.ambigiousFont;
			LuaInterface.ToLua.Push(L, ambigiousFont);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index ambigiousFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Static getter: isOpen is read from UIPopupList itself, so no slot is read and no instance is
	/// needed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isOpen(System.IntPtr L)
	{
		int result;
		try
		{
			bool isOpen = UIPopupList.isOpen;
			LuaInterface.LuaDLL.lua_pushboolean(L, isOpen);
			result = 1;
		}
		catch (System.Exception ex)
		{
			// With no object to report, the catch uses the two-argument toluaL_exception.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Getter for value; one string result, and set_value below is its writable counterpart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_value(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string value = uIPopupList.value;
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index value on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for data, registered without a setter; the object-typed Push overload receives the
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			object data = uIPopupList.data;
			LuaInterface.ToLua.Push(L, data);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index data on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for isColliderEnabled, registered without a setter; one boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isColliderEnabled(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isColliderEnabled = uIPopupList.isColliderEnabled;
			LuaInterface.LuaDLL.lua_pushboolean(L, isColliderEnabled);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index isColliderEnabled on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Static setter for UIPopupList.current; the assigned value is in slot 2 and slot 1 is never
	/// read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_current(System.IntPtr L)
	{
		int result;
		try
		{
			// CheckObject<UIPopupList> checks the type of the assigned value before the static
			// field changes.
			UIPopupList current = (UIPopupList)LuaInterface.ToLua.CheckObject<UIPopupList>(L, 2);
			UIPopupList.current = current;
			result = 0;
		}
		catch (System.Exception ex)
		{
			// No instance is involved, so the plain two-argument toluaL_exception is used.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
		return result;
	}

	/// <summary>
	/// Setter for arg: slot 1 is the popup, read unchecked as in the getters, slot 2 is the new
	/// value, and nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			// The value is read with CheckString before the assignment, so if CheckString rejects
			// it the field is left as it was.
			string arg = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.arg = arg;
			// Setters push nothing, so zero results are reported.
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for evtKey, built like set_arg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string evtKey = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.evtKey = evtKey;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for show_evtKey; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_show_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string show_evtKey = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.show_evtKey = show_evtKey;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index show_evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for show_arg; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_show_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string show_arg = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.show_arg = show_arg;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index show_arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for close_evtKey; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_close_evtKey(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string close_evtKey = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.close_evtKey = close_evtKey;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index close_evtKey on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for close_arg; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_close_arg(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string close_arg = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.close_arg = close_arg;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index close_arg on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for backItemGo, which takes a string in slot 2 rather than an object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_backItemGo(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backItemGo = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.backItemGo = backItemGo;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backItemGo on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for IsChangeLbColor; slot 2 is read with luaL_checkboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsChangeLbColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isChangeLbColor = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPopupList.IsChangeLbColor = isChangeLbColor;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index IsChangeLbColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for disX; luaL_checknumber returns a double that is narrowed to float, so 0.1 is
	/// stored as the nearest float, about 0.100000001.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disX(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			float disX = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIPopupList.disX = disX;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index disX on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for disY, narrowed to float exactly as in set_disX.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disY(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			float disY = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIPopupList.disY = disY;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index disY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for atlas; CheckObject&lt;UIAtlas&gt; checks the slot 2 type before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atlas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIAtlas atlas = (UIAtlas)LuaInterface.ToLua.CheckObject<UIAtlas>(L, 2);
			uIPopupList.atlas = atlas;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for bitmapFont; CheckObject&lt;UIFont&gt; checks the slot 2 type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bitmapFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIFont bitmapFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 2);
			uIPopupList.bitmapFont = bitmapFont;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index bitmapFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for trueTypeFont; this uses the CheckObject overload that takes a Type and returns
	/// object, which is then cast to Font.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trueTypeFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Font trueTypeFont = (UnityEngine.Font)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Font));
			uIPopupList.trueTypeFont = trueTypeFont;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index trueTypeFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for fontSize; the C# cast truncates toward zero, so 14.7 becomes 14 and -2.5 becomes
	/// -2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fontSize(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			int fontSize = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIPopupList.fontSize = fontSize;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index fontSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for fontStyle; CheckObject against typeof(FontStyle) returns a boxed value, which the
	/// cast unboxes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fontStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.FontStyle fontStyle = (UnityEngine.FontStyle)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.FontStyle));
			uIPopupList.fontStyle = fontStyle;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index fontStyle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for backgroundSprite; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_backgroundSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backgroundSprite = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.backgroundSprite = backgroundSprite;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroundSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for highlightSprite; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_highlightSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string highlightSprite = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.highlightSprite = highlightSprite;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index highlightSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for backgroudItemSprite, keeping UIPopupList's spelling.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_backgroudItemSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string backgroudItemSprite = LuaInterface.ToLua.CheckString(L, 2);
			uIPopupList.backgroudItemSprite = backgroudItemSprite;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroudItemSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for position; CheckObject against typeof(UIPopupList.Position) returns the boxed
	/// enum, which the cast unboxes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_position(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIPopupList.Position position = (UIPopupList.Position)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIPopupList.Position));
			uIPopupList.position = position;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index position on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for alignment, read and unboxed the same way as position but as NGUIText.Alignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_alignment(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			NGUIText.Alignment alignment = (NGUIText.Alignment)LuaInterface.ToLua.CheckObject(L, 2, typeof(NGUIText.Alignment));
			uIPopupList.alignment = alignment;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index alignment on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for items; the field is made to refer to the List&lt;string&gt; from slot 2,
	/// replacing the whole list rather than adding to it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_items(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			// CheckObject against typeof(List<string>) checks slot 2 before the cast.
			System.Collections.Generic.List<string> list = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			uIPopupList.items = list;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index items on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for itemData; it replaces the List&lt;object&gt; independently of items.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_itemData(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			System.Collections.Generic.List<object> itemData = (System.Collections.Generic.List<object>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<object>));
			uIPopupList.itemData = itemData;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index itemData on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for padding; ToVector2 reads slot 2 in the same shape that get_padding pushes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_padding(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Vector2 padding = LuaInterface.ToLua.ToVector2(L, 2);
			uIPopupList.padding = padding;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index padding on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for textColor; ToColor reads slot 2 in the same shape that get_textColor pushes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_textColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color textColor = LuaInterface.ToLua.ToColor(L, 2);
			uIPopupList.textColor = textColor;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index textColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for backgroundColor, read with ToColor like textColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_backgroundColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color backgroundColor = LuaInterface.ToLua.ToColor(L, 2);
			uIPopupList.backgroundColor = backgroundColor;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index backgroundColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for highlightColor, read with ToColor like textColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_highlightColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color highlightColor = LuaInterface.ToLua.ToColor(L, 2);
			uIPopupList.highlightColor = highlightColor;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index highlightColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for lbColor, read with ToColor like textColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lbColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Color lbColor = LuaInterface.ToLua.ToColor(L, 2);
			uIPopupList.lbColor = lbColor;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index lbColor on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for isAnimated; slot 2 is read with luaL_checkboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isAnimated(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isAnimated = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPopupList.isAnimated = isAnimated;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index isAnimated on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for isLocalized; slot 2 is read with luaL_checkboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isLocalized(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool isLocalized = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPopupList.isLocalized = isLocalized;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index isLocalized on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for separatePanel; slot 2 is read with luaL_checkboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_separatePanel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			bool separatePanel = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			uIPopupList.separatePanel = separatePanel;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index separatePanel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for openOn; the boxed UIPopupList.OpenOn from CheckObject is unboxed by the cast.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_openOn(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UIPopupList.OpenOn openOn = (UIPopupList.OpenOn)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIPopupList.OpenOn));
			uIPopupList.openOn = openOn;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index openOn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onChange; the field is made to refer to the List&lt;EventDelegate&gt; from slot
	/// 2, so previously held delegates are no longer in it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onChange(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			System.Collections.Generic.List<EventDelegate> onChange = (System.Collections.Generic.List<EventDelegate>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<EventDelegate>));
			uIPopupList.onChange = onChange;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onChange on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for source; CheckObject against typeof(GameObject) checks slot 2 before the cast.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_source(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.GameObject source = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIPopupList.source = source;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index source on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for ambigiousFont; the check is only for UnityEngine.Object, so any Unity object type
	/// gets past this layer and the rest is up to UIPopupList.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ambigiousFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			UnityEngine.Object ambigiousFont = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 2);
			uIPopupList.ambigiousFont = ambigiousFont;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index ambigiousFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for value, the writable counterpart of get_value; slot 2 must pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_value(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIPopupList uIPopupList = (UIPopupList)obj;
			string value = LuaInterface.ToLua.CheckString(L, 2);
			// The assignment goes through UIPopupList's value member, so anything that member does
			// on assignment happens during this Lua call.
			uIPopupList.value = value;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, obj, "attempt to index value on a nil value");
		}
		return result;
	}
}
