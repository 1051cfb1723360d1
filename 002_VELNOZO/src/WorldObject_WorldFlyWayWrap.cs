/*
 * Exposes WorldFlyWay to Lua through ToLua, registering it under WorldMoveWay with a constructor
 * New, GetMoment and __tostring. Each callback reads its arguments from the Lua stack by position
 * and pushes one result, turning exceptions into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class WorldObject_WorldFlyWayWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(WorldObject.WorldFlyWay), typeof(WorldObject.WorldMoveWay));
        L.RegFunction("GetMoment", GetMoment);
        L.RegFunction("New", _CreateWorldObject_WorldFlyWay);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateWorldObject_WorldFlyWay(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Takes exactly six arguments: the key array, a0, an, t1, tn and an integer axis
            // vector. Any other count raises a Lua error.
            if (count == 6)
            {
                Vector3[] keys = ToLua.CheckStructArray<Vector3>(L, 1);
                float a0 = (float)LuaDLL.luaL_checknumber(L, 2);
                float an = (float)LuaDLL.luaL_checknumber(L, 3);
                float t1 = (float)LuaDLL.luaL_checknumber(L, 4);
                float tn = (float)LuaDLL.luaL_checknumber(L, 5);
                // StackTraits<Vector3Int>.Check reads the axis vector, whose x and y pick the
                // output axis in GetMoment.
                Vector3Int axes = StackTraits<Vector3Int>.Check(L, 6);
                WorldObject.WorldFlyWay way = new WorldObject.WorldFlyWay(keys, a0, an, t1, tn, axes);
                ToLua.PushObject(L, way);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldFlyWay.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetMoment(IntPtr L)
    {
        try
        {
            // Takes two values: the fly way at 1 and the time at 2. The resulting WorldMoveMoment
            // is pushed as one object.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldFlyWay way = (WorldObject.WorldFlyWay)ToLua.CheckObject<WorldObject.WorldFlyWay>(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 2);
            WorldObject.WorldMoveMoment moment = way.GetMoment(t);
            ToLua.PushObject(L, moment);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
