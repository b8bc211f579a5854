// tolua replacement (on KeraLua's native Lua 5.4): drives Lua's per-frame functions Update(deltaTime, unscaledDeltaTime), LateUpdate() and FixedUpdate(fixedDeltaTime), when Lua defines them.
using UnityEngine;

namespace LuaInterface
{
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState = null;
        LuaFunction update, lateUpdate, fixedUpdate;

        // Looked up until Lua defines it, then kept.
        void Call(ref LuaFunction f, string name, params object[] args)
        {
            if (luaState == null || luaState.IsClosed) return;
            if (f == null) f = luaState.GetFunction(name, false);
            if (f != null) f.Call(args);
        }

        void Update() { Call(ref update, "Update", Time.deltaTime, Time.unscaledDeltaTime); }
        void LateUpdate() { Call(ref lateUpdate, "LateUpdate"); }
        void FixedUpdate() { Call(ref fixedUpdate, "FixedUpdate", Time.fixedDeltaTime); }

        public void Destroy()
        {
            luaState = null;
            Object.Destroy(this);
        }

        void OnDestroy()
        {
            luaState = null;
        }
    }
}
