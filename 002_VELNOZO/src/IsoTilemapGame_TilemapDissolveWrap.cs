/*
 * Makes IsoTilemapGame.TilemapDissolve callable from Lua. Register declares it as a class whose
 * base is MonoBehaviour and binds Lua names to the static callbacks below. Each callback checks
 * the argument count, takes the component from index 1 (self in a colon call), reads the float
 * arguments and calls the instance method. PlayDissolve returns its tween proxy to Lua, and
 * op_Equality backs the __eq metamethod.
 */
using LuaInterface;
using UnityEngine;
using Lua;
using System;


public class IsoTilemapGame_TilemapDissolveWrap
{
    public static void Register(LuaState L)
    {
        // All RegFunction calls must sit between BeginClass and EndClass, which closes the class
        // table.
        L.BeginClass(typeof(IsoTilemapGame.TilemapDissolve), typeof(MonoBehaviour), null);
        L.RegFunction("SetOption", SetOption);
        L.RegFunction("SetDissolveValue", SetDissolveValue);
        L.RegFunction("PlayDissolve", PlayDissolve);
        L.RegFunction("__eq", op_Equality);
        // __tostring reuses the shared ToLua helper rather than a wrapper of its own.
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetOption(System.IntPtr L)
    {
        try
        {
            // The five arguments are self plus four floats, so obj:SetOption(r, i, s, z) passes
            // the check.
            ToLua.CheckArgsCount(L, 5);
            IsoTilemapGame.TilemapDissolve obj = (IsoTilemapGame.TilemapDissolve)ToLua.CheckObject<IsoTilemapGame.TilemapDissolve>(L, 1);
            float radius = (float)LuaDLL.luaL_checknumber(L, 2);
            float intensity = (float)LuaDLL.luaL_checknumber(L, 3);
            float split = (float)LuaDLL.luaL_checknumber(L, 4);
            float size = (float)LuaDLL.luaL_checknumber(L, 5);
            obj.SetOption(radius, intensity, split, size);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetDissolveValue(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            IsoTilemapGame.TilemapDissolve obj = (IsoTilemapGame.TilemapDissolve)ToLua.CheckObject<IsoTilemapGame.TilemapDissolve>(L, 1);
            // The double from Lua is narrowed to float before the component sees it.
            float value = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.SetDissolveValue(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayDissolve(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            IsoTilemapGame.TilemapDissolve obj = (IsoTilemapGame.TilemapDissolve)ToLua.CheckObject<IsoTilemapGame.TilemapDissolve>(L, 1);
            float start = (float)LuaDLL.luaL_checknumber(L, 2);
            float end = (float)LuaDLL.luaL_checknumber(L, 3);
            // The tween proxy is pushed back so Lua can keep or control it, hence the return of 1.
            Lua.TweenerProxy o = obj.PlayDissolve(start, end);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject is used rather than a checked read, so comparing with a non-object goes
            // through the cast below.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's == operator, so a destroyed component compares equal
            // to null.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
