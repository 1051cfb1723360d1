// Stand-in for this project's ToLua extension: a Lua table read as Lua.DataProp (integer keys, the DataPropKey values),
// a nested table as a DataProp (or, holding tables at 1..n, a DataProp[]).
using System;
using Lua;

namespace LuaInterface
{
    public static partial class ToLua
    {
        /// <summary>The table at pos as a DataProp; nil gives null unless checkNil, where it is an argument error.</summary>
        public static DataProp CheckDataProp(IntPtr L, int pos, bool checkNil)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE)
            {
                if (checkNil) throw LuaDLL.ArgError(L, pos, "table");
                return null;
            }
            bool isObject;
            if (LuaState.ToUserdataObject(L, pos, out isObject) is DataProp p) return p;
            if (t != LuaTypes.LUA_TTABLE) throw LuaDLL.ArgError(L, pos, "table");
            return ReadDataProp(L, LuaDLL.lua_absindex(L, pos));
        }

        public static DataProp[] CheckDataPropArray(IntPtr L, int pos, bool checkNil = false)
        {
            return ReadArray(L, pos, (l, p) => CheckDataProp(l, p, true), true);
        }

        static DataProp ReadDataProp(IntPtr L, int pos)
        {
            DataProp prop = new DataProp();
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, pos) != 0)
            {
                if (LuaDLL.lua_type(L, -2) != LuaTypes.LUA_TNUMBER) throw new LuaException("DataProp key must be a number, got " + LuaDLL.luaL_typename(L, -2));
                int key = (int)LuaDLL.lua_tointeger(L, -2);
                prop[key] = ReadDataValue(L, LuaDLL.lua_gettop(L));
                LuaDLL.lua_pop(L, 1);
            }
            return prop;
        }

        static object ReadDataValue(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE || ValueTypeName(L, pos) != null) return ToVarObject(L, pos);
            int n = (int)LuaDLL.lua_rawlen(L, pos);
            if (n > 0)
            {
                LuaDLL.lua_rawgeti(L, pos, 1);
                bool tables = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE;
                LuaDLL.lua_pop(L, 1);
                if (tables) return ReadArray(L, pos, (l, p) => ReadDataProp(l, LuaDLL.lua_absindex(l, p)), true);
            }
            return ReadDataProp(L, pos);
        }
    }
}
