/*
 * Exposes VELNOZOWindowLua3DView to Lua through tolua, binding SetActive, equality and string
 * conversion to static callbacks. These callbacks check the stack, call into the view and turn
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class Lua_VELNOZOWindowLua3DViewWrap
{
    public static void Register(LuaState L)
    {
        // This class is registered as deriving from VELNOZOWindowLua so inherited bindings still
        // resolve.
        L.BeginClass(typeof(Lua.VELNOZOWindowLua3DView), typeof(Lua.VELNOZOWindowLua), null);
        L.RegFunction("SetActive", new LuaCSFunction(SetActive));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetActive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            var obj = (Lua.VELNOZOWindowLua3DView)ToLua.CheckObject<Lua.VELNOZOWindowLua3DView>(L, 1);
            // A non-boolean second argument raises a Lua argument error.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            // obj is typed as VELNOZOWindowLua3DView, so this call binds to its empty SetActive
            // rather than the hidden base one, and the flag has no effect.
            obj.SetActive(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            var arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            var arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's == is used here, so a destroyed view compares equal to null.
            bool equal = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, equal);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
