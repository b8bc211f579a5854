// tolua replacement (on KeraLua's native Lua 5.4): C# delegates that call a Lua function (with its self table, if any).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LuaInterface
{
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        Delegate target;

        static readonly Dictionary<Type, Func<LuaDelegate, Delegate>> builders = new Dictionary<Type, Func<LuaDelegate, Delegate>>();
        static readonly MethodInfo invoke = typeof(LuaDelegate).GetMethod(nameof(Invoke));

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        // Calls the Lua function (self first, if any) and gives its first result as type t.
        public object Invoke(object[] args, Type t)
        {
            object[] r = self != null ? func.LazyCall(new object[] { self }.Concat(args).ToArray()) : func.LazyCall(args);
            object v = r.Length > 0 ? r[0] : null;
            if (t == typeof(void) || t.IsInstanceOfType(v)) return v;
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v));
            if (t == typeof(char) && v is string s) return s.Length > 0 ? s[0] : '\0';
            return Convert.ChangeType(v, t);
        }

        // The same function (and self) gives the same delegate of a type, so `-=` finds what `+=` added.
        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            LuaState state = func.GetLuaState();
            var key = (t, func.pointer, self);
            LuaDelegate known;
            if (state.delegates.TryGetValue(key, out known) && known.func.IsAlive) return known.target;
            Func<LuaDelegate, Delegate> build;
            lock (builders)
            {
                if (!builders.TryGetValue(t, out build)) builders[t] = build = Builder(t);
            }
            LuaDelegate ld = new LuaDelegate(func, self);
            ld.target = build(ld);
            state.delegates[key] = ld;
            return ld.target;
        }

        // ld => (a, b, ...) => (R)ld.Invoke(new object[] { a, b, ... }, typeof(R))
        static Func<LuaDelegate, Delegate> Builder(Type t)
        {
            MethodInfo m = t.GetMethod("Invoke");
            ParameterExpression ld = Expression.Parameter(typeof(LuaDelegate), "ld");
            ParameterExpression[] ps = m.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(ld, invoke,
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(m.ReturnType));
            Expression body = m.ReturnType == typeof(void) ? call : Expression.Convert(call, m.ReturnType);
            LambdaExpression inner = Expression.Lambda(t, body, ps);
            return Expression.Lambda<Func<LuaDelegate, Delegate>>(inner, ld).Compile();
        }
    }
}
