// tolua replacement (on KeraLua's native Lua 5.4): a Lua table read from C#.
namespace LuaInterface
{
    public class LuaTable : LuaBaseRef
    {
        public LuaTable(LuaState state, int reference) : base(state, reference) { }

        // Indexing honours the table's metatable (a Lua class's methods), inside a protected call.
        public object this[string key]
        {
            get { return luaState.TableGet(this, key); }
        }

        public object this[int key]
        {
            get { return luaState.TableGet(this, key); }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        public override string ToString() { return "table"; }
    }
}
