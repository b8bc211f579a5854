/// <summary>
/// Exposes System.ComponentModel.Component to Lua: Register declares the class with
/// MarshalByRefObject as its base and binds Lua names to the static callbacks below. Each callback
/// reads its arguments from the Lua stack at L, calls the .NET member, pushes any result and
/// returns how many values it pushed. Exceptions are caught and turned into Lua errors through
/// toluaL_exception, so none escape the callbacks. The Disposed event works as a pair: get_Disposed
/// pushes an EventObject, and set_Disposed applies the add or remove that the EventObject carries.
/// </summary>
public class System_ComponentModel_ComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and the EndClass call, or
		// it is not registered on this class.
		L.BeginClass(typeof(System.ComponentModel.Component), typeof(System.MarshalByRefObject), null);
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.Dispose));
		L.RegFunction("ToString", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.ToString));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap._CreateSystem_ComponentModel_Component));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Site", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.get_Site), new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.set_Site));
		// Container gets a null setter, so it is registered as read-only, unlike Site.
		L.RegVar("Container", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.get_Container), null);
		// Disposed is an event, yet it is registered with both accessors so that the += and -=
		// forms can reach set_Disposed.
		L.RegVar("Disposed", new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.get_Disposed), new LuaInterface.LuaCSFunction(System_ComponentModel_ComponentWrap.set_Disposed));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSystem_ComponentModel_Component(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Only a call with no arguments constructs: Component.New() has a stack top of 0, so
			// it pushes a new Component and returns 1, while New(x) has a top of 1 and raises the
			// error instead.
			if (num == 0)
			{
				System.ComponentModel.Component o = new System.ComponentModel.Component();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.ComponentModel.Component.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument, the component itself, as in obj:Dispose(); nothing is pushed,
			// so the callback returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.ComponentModel.Component component = (System.ComponentModel.Component)LuaInterface.ToLua.CheckObject<System.ComponentModel.Component>(L, 1);
			component.Dispose();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ToString(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.ComponentModel.Component component = (System.ComponentModel.Component)LuaInterface.ToLua.CheckObject<System.ComponentModel.Component>(L, 1);
			string s = component.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Site(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is declared outside the try so the catch can pass it to toluaL_exception along
			// with the nil-index message; when the Lua value is nil, the cast yields null and
			// reading Site throws.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.ComponentModel.Component component = (System.ComponentModel.Component)obj;
			System.ComponentModel.ISite site = component.Site;
			LuaInterface.ToLua.PushObject(L, site);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Site on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Container(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.ComponentModel.Component component = (System.ComponentModel.Component)obj;
			System.ComponentModel.IContainer container = component.Container;
			LuaInterface.ToLua.PushObject(L, container);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Container on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Disposed(System.IntPtr L)
	{
		// A fresh EventObject typed as System.EventHandler is pushed rather than any subscriber
		// list, so reading Disposed never exposes the attached handlers.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.EventHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Site(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.ComponentModel.Component component = (System.ComponentModel.Component)obj;
			// The new value at stack index 2 must convert to ISite, or CheckObject raises the
			// error.
			System.ComponentModel.ISite site = (System.ComponentModel.ISite)LuaInterface.ToLua.CheckObject<System.ComponentModel.ISite>(L, 2);
			component.Site = site;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Site on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Disposed(System.IntPtr L)
	{
		int result;
		try
		{
			System.ComponentModel.Component component = (System.ComponentModel.Component)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.ComponentModel.Component));
			LuaInterface.EventObject eventObject;
			// Only userdata at index 2 is accepted, so assigning a plain function or any other
			// value to Disposed takes the throw branch.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "The event 'System.ComponentModel.Component.Disposed' can only appear on the left hand side of += or -= when used outside of the type 'System.ComponentModel.Component'");
				return result;
			}
			// op chooses between subscribing and unsubscribing; any other op leaves the event
			// untouched and the callback still returns 0.
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// If func is not a System.EventHandler, this cast throws and the catch turns it
				// into a Lua error.
				System.EventHandler value = (System.EventHandler)eventObject.func;
				component.Disposed += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				System.EventHandler value = (System.EventHandler)eventObject.func;
				component.Disposed -= value;
			}
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
