// tolua replacement (on KeraLua's native Lua 5.4): type tests used to pick a wrap's overload, and the per-type tables DelegateFactory fills.
using System;

namespace LuaInterface
{
    public static class TypeChecker
    {
        // A Lua function accepted for a delegate type is turned into that delegate in place, so the
        // wrap's following ToObject reads the delegate.
        public static bool CheckTypes<T>(IntPtr L, int pos)
        {
            bool ok = TypeTraits<T>.Check != null ? TypeTraits<T>.Check(L, pos) : ToLua.IsType(L, pos, typeof(T));
            if (ok && typeof(Delegate).IsAssignableFrom(typeof(T)) && LuaDLL.lua_type(L, pos) == LuaDLL.LUA_TFUNCTION)
            {
                pos = LuaDLL.lua_absindex(L, pos);
                ToLua.Push(L, ToLua.CheckObject(L, pos, typeof(T)));
                LuaDLL.lua_replace(L, pos);
            }
            return ok;
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            return LuaDLL.lua_type(L, pos) == LuaDLL.LUA_TUSERDATA && t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            return ToLua.IsType(L, pos, t);
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;

        public static void Init(Func<IntPtr, int, bool> check) { Check = check; }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
    }

    public static class DelegateTraits<T> where T : Delegate
    {
        static Func<LuaFunction, LuaTable, bool, Delegate> create;

        // factory is a DelegateFactory.DelegateCreate: Delegate (LuaFunction func, LuaTable self, bool flag).
        public static void Init(Delegate factory)
        {
            create = (Func<LuaFunction, LuaTable, bool, Delegate>)Delegate.CreateDelegate(typeof(Func<LuaFunction, LuaTable, bool, Delegate>), factory.Target, factory.Method);
        }

        public static T Create(LuaFunction func) { return Create(func, null); }

        public static T Create(LuaFunction func, LuaTable self)
        {
            return create != null ? (T)create(func, self, self != null) : (T)LuaDelegate.Create(typeof(T), func, self);
        }
    }
}
