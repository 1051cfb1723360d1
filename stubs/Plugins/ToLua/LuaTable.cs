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

        void RawSet(object key, object value)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_settop(L, top);
        }

        public T RawGet<K, T>(K key)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            StackTraits<K>.Push(L, key);
            LuaDLL.lua_rawget(L, -2);
            try { return StackTraits<T>.Check(L, -1); }
            finally { LuaDLL.lua_settop(L, top); }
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

        public LuaFunction GetFunction(string key) { return GetLuaFunction(key); }

        public LuaTable GetLuaTable(string key)
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_rawget(L, -2);
            LuaTable t = ToLua.ToLuaTable(L, -1);
            LuaDLL.lua_settop(L, top);
            return t;
        }

        public object[] ToArray()
        {
            int top = LuaDLL.lua_gettop(L);
            Push();
            int n = (int)LuaDLL.lua_rawlen(L, -1);
            object[] a = new object[n];
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, top + 1, i + 1);
                a[i] = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_settop(L, top);
            return a;
        }

        /// <summary>Calls the function at key with this table as self (a method call), no results.</summary>
        public void Call(string key, params object[] args)
        {
            LuaFunction f = GetLuaFunction(key);
            if (f == null) throw new LuaException(string.Format("Lua function {0} not exists", key));
            f.BeginPCall();
            f.Push(this);
            foreach (object a in args) f.Push(a);
            f.PCall();
            f.EndPCall();
            f.Dispose();
        }

        public override string ToString() { return "table:" + reference; }
    }
}
