// Stand-in for ToLua's base type wrap of System.Collections.Generic.List<T>, for every T: a list returned by a wrap reads
// as list.Count, list[i] or list:get_Item(i) (zero-based) and list:ToTable() (a Lua array from 1).
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_ListWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(List<>), typeof(object));
        L.RegFunction("get_Item", System_ArrayWrap.get_Item);
        L.RegFunction(".geti", System_ArrayWrap.get_Item);
        L.RegFunction("ToTable", System_ArrayWrap.ToTable);
        L.RegVar("Count", get_Count, null);
        L.EndClass();
    }

    static int get_Count(IntPtr L)
    {
        IList list = (IList)ToLua.CheckObject(L, 1, typeof(IList));
        LuaDLL.lua_pushinteger(L, list.Count);
        return 1;
    }
}
