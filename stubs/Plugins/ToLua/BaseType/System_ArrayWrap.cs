// Stand-in for ToLua's base type wrap of System.Array: every array handed to Lua, whatever its element type, reads as
// arr.Length, arr[i] or arr:get_Item(i) (zero-based) and arr:ToTable() (a Lua array from 1).
using System;
using System.Collections;
using LuaInterface;

public class System_ArrayWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Array), typeof(object));
        L.RegFunction("get_Item", get_Item);
        L.RegFunction(".geti", get_Item);
        L.RegFunction("ToTable", ToTable);
        L.RegVar("Length", get_Length, null);
        L.EndClass();
    }

    /// <summary>Element i (zero-based) of the array or list at 1.</summary>
    internal static int get_Item(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 2);
        IList list = (IList)ToLua.CheckObject(L, 1, typeof(IList));
        int i = (int)LuaDLL.luaL_checknumber(L, 2);
        ToLua.Push(L, list[i]);
        return 1;
    }

    /// <summary>The elements of the array or list at 1 as a Lua array (from 1).</summary>
    internal static int ToTable(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        IList list = (IList)ToLua.CheckObject(L, 1, typeof(IList));
        LuaDLL.lua_createtable(L, list.Count, 0);
        for (int i = 0; i < list.Count; i++)
        {
            ToLua.Push(L, list[i]);
            LuaDLL.lua_rawseti(L, -2, i + 1);
        }
        return 1;
    }

    static int get_Length(IntPtr L)
    {
        Array array = (Array)ToLua.CheckObject(L, 1, typeof(Array));
        LuaDLL.lua_pushinteger(L, array.Length);
        return 1;
    }
}
