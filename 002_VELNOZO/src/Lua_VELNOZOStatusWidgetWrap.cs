/*
 * Exposes VELNOZOStatusWidget to Lua through tolua. Register binds each Lua name to a static
 * callback. Each callback validates the Lua stack, calls the widget method, pushes any result and
 * returns how many values it pushed, while any exception becomes a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class Lua_VELNOZOStatusWidgetWrap
{
    public static void Register(LuaState L)
    {
        // The base type is registered here so Lua can also reach VELNOZOWidgetBase members on this
        // object.
        L.BeginClass(typeof(Lua.VELNOZOStatusWidget), typeof(VELNOZO.VELNOZOWidgetBase), null);
        L.RegFunction("AddStatusWidget", new LuaCSFunction(AddStatusWidget));
        L.RegFunction("RemoveStatusWidget", new LuaCSFunction(RemoveStatusWidget));
        L.RegFunction("ClearStatusWidget", new LuaCSFunction(ClearStatusWidget));
        L.RegFunction("GetWidget", new LuaCSFunction(GetWidget));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddStatusWidget(IntPtr L)
    {
        try
        {
            // Two arguments are required: the widget as self at stack slot 1 and the prefab number
            // at slot 2.
            ToLua.CheckArgsCount(L, 2);
            var obj = (Lua.VELNOZOStatusWidget)ToLua.CheckObject<Lua.VELNOZOStatusWidget>(L, 1);
            // The cast truncates the Lua number, so 3.7 becomes 3.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int result = obj.AddStatusWidget(arg0);
            // The pushed integer is the spawned object's instance ID, or 0 on failure, and Lua
            // must keep it to call RemoveStatusWidget and GetWidget.
            LuaDLL.lua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RemoveStatusWidget(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            var obj = (Lua.VELNOZOStatusWidget)ToLua.CheckObject<Lua.VELNOZOStatusWidget>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.RemoveStatusWidget(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearStatusWidget(IntPtr L)
    {
        try
        {
            // Only self is taken, so the expected count is 1.
            ToLua.CheckArgsCount(L, 1);
            var obj = (Lua.VELNOZOStatusWidget)ToLua.CheckObject<Lua.VELNOZOStatusWidget>(L, 1);
            obj.ClearStatusWidget();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetWidget(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            var obj = (Lua.VELNOZOStatusWidget)ToLua.CheckObject<Lua.VELNOZOStatusWidget>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            VELNOZO.VELNOZOWidgetBase widget = obj.GetWidget(arg0);
            // Casting to UnityEngine.Object selects the Unity-object overload of Push.
            ToLua.Push(L, (UnityEngine.Object)widget);
            return 1;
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
            // Both operands are read without a type check, so a value that is not a
            // UnityEngine.Object makes the cast throw. Unity's overloaded == then compares them,
            // treating a destroyed object as equal to null.
            var arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            var arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
