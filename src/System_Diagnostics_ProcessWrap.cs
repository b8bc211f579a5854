/*
 * Exposes System.Diagnostics.Process to Lua scripts through tolua. Register publishes a class
 * table whose functions and fields point at the static methods below. Each of those methods has
 * the Lua C-function shape: it reads its arguments from the Lua stack and returns how many results
 * it pushed. Methods called with a colon receive the Process in stack slot 1, so instance wrappers
 * read the receiver there and their arguments from slot 2 on. All wrappers except the three event
 * getters run inside a try block and turn any .NET exception into a Lua error instead of letting
 * it unwind through native code. Events work in two steps: a getter hands Lua an EventObject, and
 * the matching setter receives it back and attaches or detaches the delegate it carries.
 */
using System;

/// <summary>
/// Holds only static members and no fields, so each wrapper works solely from the Lua stack it is
/// handed and the Process objects stored in it.
/// </summary>
public class System_Diagnostics_ProcessWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call adds to the class opened by BeginClass, which names
	/// Component as the base type, so they must stay between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Diagnostics.Process), typeof(System.ComponentModel.Component));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("CloseMainWindow", new LuaInterface.LuaCSFunction(CloseMainWindow));
		L.RegFunction("GetCurrentProcess", new LuaInterface.LuaCSFunction(GetCurrentProcess));
		L.RegFunction("GetProcessById", new LuaInterface.LuaCSFunction(GetProcessById));
		L.RegFunction("GetProcesses", new LuaInterface.LuaCSFunction(GetProcesses));
		L.RegFunction("GetProcessesByName", new LuaInterface.LuaCSFunction(GetProcessesByName));
		L.RegFunction("Kill", new LuaInterface.LuaCSFunction(Kill));
		L.RegFunction("Refresh", new LuaInterface.LuaCSFunction(Refresh));
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(Start));
		L.RegFunction("ToString", new LuaInterface.LuaCSFunction(ToString));
		L.RegFunction("WaitForExit", new LuaInterface.LuaCSFunction(WaitForExit));
		L.RegFunction("BeginOutputReadLine", new LuaInterface.LuaCSFunction(BeginOutputReadLine));
		L.RegFunction("CancelOutputRead", new LuaInterface.LuaCSFunction(CancelOutputRead));
		L.RegFunction("BeginErrorReadLine", new LuaInterface.LuaCSFunction(BeginErrorReadLine));
		L.RegFunction("CancelErrorRead", new LuaInterface.LuaCSFunction(CancelErrorRead));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Diagnostics_Process));
		// Lets tostring() and print show a Process through a shared helper, independent of the
		// ToString method registered above.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter; a null setter, as for ExitCode below, leaves the
		// field read-only from Lua.
		L.RegVar("EnableRaisingEvents", new LuaInterface.LuaCSFunction(get_EnableRaisingEvents), new LuaInterface.LuaCSFunction(set_EnableRaisingEvents));
		L.RegVar("ExitCode", new LuaInterface.LuaCSFunction(get_ExitCode), null);
		L.RegVar("ExitTime", new LuaInterface.LuaCSFunction(get_ExitTime), null);
		L.RegVar("Handle", new LuaInterface.LuaCSFunction(get_Handle), null);
		L.RegVar("HasExited", new LuaInterface.LuaCSFunction(get_HasExited), null);
		L.RegVar("Id", new LuaInterface.LuaCSFunction(get_Id), null);
		L.RegVar("MainModule", new LuaInterface.LuaCSFunction(get_MainModule), null);
		L.RegVar("MaxWorkingSet", new LuaInterface.LuaCSFunction(get_MaxWorkingSet), new LuaInterface.LuaCSFunction(set_MaxWorkingSet));
		L.RegVar("MinWorkingSet", new LuaInterface.LuaCSFunction(get_MinWorkingSet), new LuaInterface.LuaCSFunction(set_MinWorkingSet));
		L.RegVar("Modules", new LuaInterface.LuaCSFunction(get_Modules), null);
		L.RegVar("PeakVirtualMemorySize64", new LuaInterface.LuaCSFunction(get_PeakVirtualMemorySize64), null);
		L.RegVar("PeakWorkingSet64", new LuaInterface.LuaCSFunction(get_PeakWorkingSet64), null);
		L.RegVar("PriorityClass", new LuaInterface.LuaCSFunction(get_PriorityClass), new LuaInterface.LuaCSFunction(set_PriorityClass));
		L.RegVar("PrivilegedProcessorTime", new LuaInterface.LuaCSFunction(get_PrivilegedProcessorTime), null);
		L.RegVar("ProcessName", new LuaInterface.LuaCSFunction(get_ProcessName), null);
		L.RegVar("StandardError", new LuaInterface.LuaCSFunction(get_StandardError), null);
		L.RegVar("StandardInput", new LuaInterface.LuaCSFunction(get_StandardInput), null);
		L.RegVar("StandardOutput", new LuaInterface.LuaCSFunction(get_StandardOutput), null);
		L.RegVar("StartInfo", new LuaInterface.LuaCSFunction(get_StartInfo), new LuaInterface.LuaCSFunction(set_StartInfo));
		L.RegVar("StartTime", new LuaInterface.LuaCSFunction(get_StartTime), null);
		L.RegVar("SynchronizingObject", new LuaInterface.LuaCSFunction(get_SynchronizingObject), new LuaInterface.LuaCSFunction(set_SynchronizingObject));
		L.RegVar("TotalProcessorTime", new LuaInterface.LuaCSFunction(get_TotalProcessorTime), null);
		L.RegVar("UserProcessorTime", new LuaInterface.LuaCSFunction(get_UserProcessorTime), null);
		L.RegVar("PrivateMemorySize64", new LuaInterface.LuaCSFunction(get_PrivateMemorySize64), null);
		L.RegVar("VirtualMemorySize64", new LuaInterface.LuaCSFunction(get_VirtualMemorySize64), null);
		L.RegVar("WorkingSet64", new LuaInterface.LuaCSFunction(get_WorkingSet64), null);
		// Event fields are registered like properties, but their getter and setter cooperate
		// through an EventObject instead of reading or writing a value.
		L.RegVar("OutputDataReceived", new LuaInterface.LuaCSFunction(get_OutputDataReceived), new LuaInterface.LuaCSFunction(set_OutputDataReceived));
		L.RegVar("ErrorDataReceived", new LuaInterface.LuaCSFunction(get_ErrorDataReceived), new LuaInterface.LuaCSFunction(set_ErrorDataReceived));
		L.RegVar("Exited", new LuaInterface.LuaCSFunction(get_Exited), new LuaInterface.LuaCSFunction(set_Exited));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks each wrapper as a callback handed to native Lua code, which
	/// ahead-of-time compiled builds need in order to create a native entry point for a static
	/// method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Diagnostics_Process(IntPtr L)
	{
		try
		{
			// Only the parameterless constructor is bound. Any argument, even an explicit nil,
			// raises the count above zero and takes the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Diagnostics.Process obj = new System.Diagnostics.Process();
				// The new object has no process running behind it. Calling Start with this object
				// as its only argument (the third branch of Start) launches it once StartInfo has
				// been filled in.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// The fault here lies in the argument shape rather than in .NET, so this branch
				// raises the Lua error directly instead of going through the catch block.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Diagnostics.Process.New");
			}
		}
		catch (Exception e)
		{
			// Any exception from the constructor or from pushing the object becomes a Lua error,
			// and the returned int satisfies the C-function signature.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			// Exactly one value, the receiver, is accepted. A dot call with no object, or a call
			// with extra arguments, fails before CheckObject verifies the type of slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Close releases the resources this Process object holds but does not end the running
			// program; Kill does that.
			obj.Close();
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseMainWindow(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// CloseMainWindow reports whether a close message could be sent to the main window.
			// That bool becomes a Lua boolean, and returning 1 tells Lua one value was pushed.
			System.Boolean o = obj.CloseMainWindow();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentProcess(IntPtr L)
	{
		try
		{
			// Zero arguments are required, so this must be called with a dot, as
			// Process.GetCurrentProcess(). A colon call would add the class table as an argument
			// and fail the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Diagnostics.Process o = System.Diagnostics.Process.GetCurrentProcess();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetProcessById(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double that the cast truncates toward zero, so an id
			// passed as 1234.9 becomes 1234. If no process has that id, .NET throws and the catch
			// turns it into a Lua error.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Diagnostics.Process o = System.Diagnostics.Process.GetProcessById(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetProcesses(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Diagnostics.Process[] o = System.Diagnostics.Process.GetProcesses();
			// The whole array goes to ToLua.Push as a single value, so Lua receives one result
			// however many processes exist.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetProcessesByName(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The name is passed unchanged. When no process matches, .NET returns an empty array
			// rather than null.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Diagnostics.Process[] o = System.Diagnostics.Process.GetProcessesByName(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Kill(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Any exception Kill throws, for instance when this object has no running process
			// behind it, reaches Lua as an error through the catch.
			obj.Kill();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Refresh discards the values the Process object has cached, so properties such as the
			// memory sizes are fetched again when they are next read.
			obj.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			// Picks among the .NET overloads by argument count and, for a single argument, by
			// type. The string test runs first, then ProcessStartInfo, then Process; a single
			// argument that passes none of them falls through to the error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 1))
			{
				// One string is a file or document to open. The result is pushed as returned, and
				// .NET may return null when no new process was started.
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.Diagnostics.Process o = System.Diagnostics.Process.Start(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Diagnostics.ProcessStartInfo>(L, 1))
			{
				System.Diagnostics.ProcessStartInfo arg0 = (System.Diagnostics.ProcessStartInfo)LuaInterface.ToLua.ToObject(L, 1);
				System.Diagnostics.Process o = System.Diagnostics.Process.Start(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Diagnostics.Process>(L, 1))
			{
				// A Process as the only argument is the colon form p:Start(). It launches the
				// program described by p.StartInfo and pushes whether a new process resource was
				// started.
				System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.ToObject(L, 1);
				System.Boolean o = obj.Start();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// Two arguments map to Process.Start(fileName, arguments), and both are read as
				// strings.
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
				System.Diagnostics.Process o = System.Diagnostics.Process.Start(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				// Four arguments map to the credential overload: file name, user name, a
				// SecureString password from slot 3, and the domain. A count of 3 matches no
				// overload and reaches the error.
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
				System.Security.SecureString arg2 = (System.Security.SecureString)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Security.SecureString));
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Diagnostics.Process o = System.Diagnostics.Process.Start(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				// Five arguments insert command-line arguments after the file name, then user
				// name, password and domain, matching Process.Start(fileName, arguments, userName,
				// password, domain).
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
				System.Security.SecureString arg3 = (System.Security.SecureString)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Security.SecureString));
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Diagnostics.Process o = System.Diagnostics.Process.Start(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached for counts of 0, 3 and above 5, and for single arguments of any other
				// type.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Diagnostics.Process.Start");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Reachable from Lua as p:ToString(). This is separate from the __tostring entry that
			// tostring(p) uses.
			System.String o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WaitForExit(IntPtr L)
	{
		try
		{
			// With only the receiver, it blocks the calling Lua code until the process ends and
			// pushes nothing. With a second number, it waits at most that many milliseconds and
			// pushes true if the process ended in time.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
				obj.WaitForExit();
				return 0;
			}
			else if (count == 2)
			{
				System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
				// The timeout is truncated to Int32, so 2500.7 becomes 2500 ms; .NET treats -1 as
				// an infinite wait.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean o = obj.WaitForExit(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Diagnostics.Process.WaitForExit");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeginOutputReadLine(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// .NET requires StartInfo.RedirectStandardOutput to be true and the process to be
			// started before this call, and throws otherwise. Lines are then delivered to handlers
			// attached through OutputDataReceived.
			obj.BeginOutputReadLine();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CancelOutputRead(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Stops the asynchronous line reading begun by BeginOutputReadLine. .NET throws when
			// no such reading is in progress.
			obj.CancelOutputRead();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeginErrorReadLine(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Same contract as BeginOutputReadLine but for standard error: RedirectStandardError
			// must be set, and lines arrive through ErrorDataReceived.
			obj.BeginErrorReadLine();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CancelErrorRead(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject<System.Diagnostics.Process>(L, 1);
			// Counterpart of BeginErrorReadLine; it stops the asynchronous reading of standard
			// error.
			obj.CancelErrorRead();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableRaisingEvents(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception together with
		// a nil-receiver message. Every property getter and setter below reads its receiver this
		// way, with ToObject and a plain cast instead of a type check.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// The Exited event fires only while this is true.
			System.Boolean ret = obj.EnableRaisingEvents;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableRaisingEvents on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExitCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// ExitCode is available only after the process has exited. Reading it earlier makes
			// .NET throw, and that reaches Lua as an error.
			System.Int32 ret = obj.ExitCode;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ExitCode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExitTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.DateTime ret = obj.ExitTime;
			// DateTime is a struct and is pushed with PushValue, unlike the reference types pushed
			// with PushObject.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ExitTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Handle(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// The native handle is an IntPtr pushed as light userdata, an opaque pointer that Lua
			// can compare or pass back but not inspect.
			System.IntPtr ret = obj.Handle;
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Handle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasExited(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// Polling this does not block, unlike WaitForExit.
			System.Boolean ret = obj.HasExited;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HasExited on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// The id fits lua_pushinteger and can be passed back to GetProcessById.
			System.Int32 ret = obj.Id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MainModule(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// MainModule and Modules return .NET objects pushed by reference, and any exception
			// raised while reading them becomes a Lua error like in the other getters.
			System.Diagnostics.ProcessModule ret = obj.MainModule;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MainModule on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxWorkingSet(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// Working-set limits are IntPtr values and travel as light userdata; set_MaxWorkingSet
			// reads them back with CheckIntPtr.
			System.IntPtr ret = obj.MaxWorkingSet;
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxWorkingSet on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MinWorkingSet(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.IntPtr ret = obj.MinWorkingSet;
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MinWorkingSet on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Modules(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Diagnostics.ProcessModuleCollection ret = obj.Modules;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Modules on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PeakVirtualMemorySize64(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// 64-bit sizes go through tolua_pushint64, while the Int32 values above use
			// lua_pushinteger.
			System.Int64 ret = obj.PeakVirtualMemorySize64;
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PeakVirtualMemorySize64 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PeakWorkingSet64(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Int64 ret = obj.PeakWorkingSet64;
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PeakWorkingSet64 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PriorityClass(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// The enum goes through the general ToLua.Push, and set_PriorityClass reads it back
			// with CheckObject against the enum type.
			System.Diagnostics.ProcessPriorityClass ret = obj.PriorityClass;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PriorityClass on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PrivilegedProcessorTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// TimeSpan values are pushed with PushValue, as DateTime values are.
			System.TimeSpan ret = obj.PrivilegedProcessorTime;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivilegedProcessorTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ProcessName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.String ret = obj.ProcessName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ProcessName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StandardError(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// StandardError and StandardOutput are readers and StandardInput is a writer. .NET
			// throws when the matching Redirect flag in StartInfo was not set before Start.
			System.IO.StreamReader ret = obj.StandardError;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardError on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StandardInput(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.IO.StreamWriter ret = obj.StandardInput;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardInput on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StandardOutput(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.IO.StreamReader ret = obj.StandardOutput;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardOutput on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Diagnostics.ProcessStartInfo ret = obj.StartInfo;
			// ProcessStartInfo is a sealed class, and this getter uses the PushSealed variant for
			// it.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StartInfo on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.DateTime ret = obj.StartTime;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StartTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SynchronizingObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// May be null when nothing has been assigned.
			System.ComponentModel.ISynchronizeInvoke ret = obj.SynchronizingObject;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SynchronizingObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TotalProcessorTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.TimeSpan ret = obj.TotalProcessorTime;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TotalProcessorTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UserProcessorTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.TimeSpan ret = obj.UserProcessorTime;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UserProcessorTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PrivateMemorySize64(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Int64 ret = obj.PrivateMemorySize64;
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivateMemorySize64 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VirtualMemorySize64(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Int64 ret = obj.VirtualMemorySize64;
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index VirtualMemorySize64 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorkingSet64(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Int64 ret = obj.WorkingSet64;
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WorkingSet64 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutputDataReceived(IntPtr L)
	{
		// Reading an event field does not expose the delegate list. It pushes a new EventObject
		// tagged only with the delegate type, and the matching setter later accepts such an object
		// back with op and func set. No receiver is read and no try is needed, because nothing
		// here touches a Process.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Diagnostics.DataReceivedEventHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ErrorDataReceived(IntPtr L)
	{
		// Same pattern, with DataReceivedEventHandler as the delegate type for standard error
		// lines.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Diagnostics.DataReceivedEventHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Exited(IntPtr L)
	{
		// Exited uses the plain EventHandler type, and its handlers run only while
		// EnableRaisingEvents is true.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.EventHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableRaisingEvents(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// Setting this to true is what lets handlers attached through set_Exited run.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableRaisingEvents = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableRaisingEvents on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaxWorkingSet(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// .NET throws if the new maximum would fall below MinWorkingSet, and the catch reports
			// that as a Lua error.
			System.IntPtr arg0 = LuaInterface.ToLua.CheckIntPtr(L, 2);
			obj.MaxWorkingSet = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxWorkingSet on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MinWorkingSet(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// Mirrors set_MaxWorkingSet; a minimum above the current maximum makes .NET throw.
			System.IntPtr arg0 = LuaInterface.ToLua.CheckIntPtr(L, 2);
			obj.MinWorkingSet = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MinWorkingSet on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PriorityClass(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			// The value is checked against ProcessPriorityClass and then unboxed by the cast.
			System.Diagnostics.ProcessPriorityClass arg0 = (System.Diagnostics.ProcessPriorityClass)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Diagnostics.ProcessPriorityClass));
			obj.PriorityClass = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PriorityClass on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.Diagnostics.ProcessStartInfo arg0 = (System.Diagnostics.ProcessStartInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Diagnostics.ProcessStartInfo));
			// Replaces the whole description used by a later Start; .NET rejects a null value with
			// an exception.
			obj.StartInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StartInfo on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SynchronizingObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Diagnostics.Process obj = (System.Diagnostics.Process)o;
			System.ComponentModel.ISynchronizeInvoke arg0 = (System.ComponentModel.ISynchronizeInvoke)LuaInterface.ToLua.CheckObject<System.ComponentModel.ISynchronizeInvoke>(L, 2);
			// .NET uses this object to marshal event handler calls.
			obj.SynchronizingObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SynchronizingObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OutputDataReceived(IntPtr L)
	{
		try
		{
			// Unlike the property setters, this checks the receiver's type with CheckObject, so a
			// wrong receiver fails before the event is touched.
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Diagnostics.Process));
			LuaInterface.EventObject arg0 = null;

			// Only userdata is accepted in slot 2, such as the EventObject get_OutputDataReceived
			// pushes, now carrying an op and a func. Assigning a plain function or any other
			// non-userdata value reaches the error below.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// The cast expects the userdata to wrap an EventObject. Any other userdata throws
				// here, and the catch turns that into a Lua error.
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'System.Diagnostics.Process.OutputDataReceived' can only appear on the left hand side of += or -= when used outside of the type 'System.Diagnostics.Process'");
			}

			// Add attaches the stored delegate and Sub detaches it. Any other op leaves the event
			// unchanged, and 0 is still returned. Removing a delegate that was never added changes
			// nothing in .NET.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// func must already be a DataReceivedEventHandler; the cast throws if it was built
				// for another delegate type.
				System.Diagnostics.DataReceivedEventHandler ev = (System.Diagnostics.DataReceivedEventHandler)arg0.func;
				obj.OutputDataReceived += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Diagnostics.DataReceivedEventHandler ev = (System.Diagnostics.DataReceivedEventHandler)arg0.func;
				obj.OutputDataReceived -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			// The receiver was already type-checked, so the plain exception overload without a nil
			// message is used.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ErrorDataReceived(IntPtr L)
	{
		try
		{
			// Same flow as set_OutputDataReceived, applied to the standard error event.
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Diagnostics.Process));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'System.Diagnostics.Process.ErrorDataReceived' can only appear on the left hand side of += or -= when used outside of the type 'System.Diagnostics.Process'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Diagnostics.DataReceivedEventHandler ev = (System.Diagnostics.DataReceivedEventHandler)arg0.func;
				obj.ErrorDataReceived += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Diagnostics.DataReceivedEventHandler ev = (System.Diagnostics.DataReceivedEventHandler)arg0.func;
				obj.ErrorDataReceived -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Exited(IntPtr L)
	{
		try
		{
			// Same flow again with System.EventHandler. Handlers attached here fire only when
			// EnableRaisingEvents is true.
			System.Diagnostics.Process obj = (System.Diagnostics.Process)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Diagnostics.Process));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'System.Diagnostics.Process.Exited' can only appear on the left hand side of += or -= when used outside of the type 'System.Diagnostics.Process'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The cast throws if func was built for a delegate type other than EventHandler.
				System.EventHandler ev = (System.EventHandler)arg0.func;
				obj.Exited += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.EventHandler ev = (System.EventHandler)arg0.func;
				obj.Exited -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
