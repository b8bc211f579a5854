// tolua replacement (on KeraLua's native Lua 5.4): lets a Lua coroutine wait on the engine's coroutines:
// WaitForSeconds(t) and Yield(instruction) suspend the running Lua coroutine, and a C# coroutine on the
// registering behaviour resumes it when the wait is over.
using System;
using System.Collections;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaCoroutine
    {
        /// <summary>
        /// Only WaitForSeconds and Yield are defined here; tolua's own script also defines
        /// WaitForFixedUpdate, WaitForEndOfFrame, StartCoroutine and StopCoroutine.
        /// </summary>
        const string Source = @"
local waiting, last = {}, 0
local function suspend(start, arg)
  local co, main = coroutine.running()
  if main then error('WaitForSeconds and Yield must run inside a coroutine', 3) end
  last = last + 1
  waiting[last] = co
  start(last, arg)
  return coroutine.yield()
end
local wait, yield = __tolua_wait, __tolua_yield
__tolua_wait, __tolua_yield = nil, nil
function WaitForSeconds(t) return suspend(wait, t) end
function Yield(o) return suspend(yield, o) end
function __tolua_resume(id)
  local co = waiting[id]
  waiting[id] = nil
  local ok, err = coroutine.resume(co)
  if not ok then error(err, 0) end
end
";
        static MonoBehaviour behaviour;

        public static void Register(LuaState luaState, MonoBehaviour mb)
        {
            behaviour = mb;
            luaState.SetGlobalFunction("__tolua_wait", Wait);
            luaState.SetGlobalFunction("__tolua_yield", YieldFor);
            luaState.DoString(Source, "LuaCoroutine");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Wait(IntPtr L)
        {
            try
            {
                behaviour.StartCoroutine(Resume(LuaState.Get(L), (int)LuaDLL.luaL_checknumber(L, 1), new WaitForSeconds((float)LuaDLL.luaL_checknumber(L, 2))));
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int YieldFor(IntPtr L)
        {
            try
            {
                behaviour.StartCoroutine(Resume(LuaState.Get(L), (int)LuaDLL.luaL_checknumber(L, 1), ToLua.ToObject(L, 2)));
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        static IEnumerator Resume(LuaState luaState, int id, object instruction)
        {
            yield return instruction;
            if (luaState.IsClosed) yield break;
            LuaFunction resume = luaState.GetFunction("__tolua_resume", false);
            if (resume != null) resume.Call(id);
        }
    }
}
