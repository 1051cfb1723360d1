// Stand-in for ToLua's LuaTable: a Lua table held from C# (raw reads and writes; no metamethod runs from C#).
using System;

namespace LuaInterface
{
    public partial class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        public int Length
        {
            get
            {
                Push();
                int n = (int)LuaDLL.lua_rawlen(L, -1);
                LuaDLL.lua_pop(L, 1);
                return n;
            }
        }

        public object this[string key]
        {
            get { return RawGet(key); }
            set { RawSet(key, value); }
        }

        public object this[int key]
        {
            get { return RawGet(key); }
            set { RawSet(key, value); }
        }

        object RawGet(object key)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            ToLua.Push(L, key);
            LuaDLL.lua_rawget(L, -2);
            object o = ToLua.ToVarObject(L, -1);
            LuaDLL.lua_settop(L, top);
            return o;
        }

        public void RawSet<K, T>(K key, T value)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            StackTraits<K>.Push(L, key);
            StackTraits<T>.Push(L, value);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_settop(L, top);
        }

        public LuaFunction GetLuaFunction(string key)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_rawget(L, -2);
            LuaFunction f = ToLua.ToLuaFunction(L, -1);
            LuaDLL.lua_settop(L, top);
            return f;
        }

        /// <summary>
        /// Gives "table:" plus the registry reference number; ToLua's own LuaTable.ToString gives
        /// the table's address instead.
        /// </summary>
        public override string ToString() { return "table:" + reference; }
    }
}
