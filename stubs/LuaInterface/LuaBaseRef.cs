// tolua replacement (on KeraLua's native Lua 5.4): a C# handle on a Lua value kept in the registry.
using System;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(LuaState state, int reference)
        {
            luaState = state;
            this.reference = reference;
        }

        public int GetReference() { return reference; }
        public LuaState GetLuaState() { return luaState; }
        public bool IsAlive { get { return reference > 0 && luaState != null && !luaState.IsClosed; } }

        internal void PushRef(IntPtr L)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
        }

        public virtual void Dispose()
        {
            if (IsAlive) luaState.ReleaseRef(this);
            reference = 0;
        }
    }
}
