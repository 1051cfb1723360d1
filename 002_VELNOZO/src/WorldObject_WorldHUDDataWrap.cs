/*
 * Exposes WorldHUDData to Lua through ToLua. Register binds a no-argument New, nine methods,
 * __tostring and eight properties. The properties have getters only, with null passed for the
 * setter, so Lua can read state such as HasObject and FlipX but changes it only through the
 * methods. Each callback checks its argument count, reads the instance from position 1 and any
 * further values in order, calls the C# member and pushes at most one result; exceptions become
 * Lua errors. From Lua the expected order is New, then DoSetting and SetWidget, then CreateObject.
 */
using System;
using LuaInterface;
using UnityEngine;

public class WorldObject_WorldHUDDataWrap
{
    /// <summary>
    /// This must run against the LuaState before any script can call WorldHUDData.New or the bound
    /// methods.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(WorldObject.WorldHUDData), typeof(System.Object));
        L.RegFunction("DoSetting", DoSetting);
        L.RegFunction("CreateObject", CreateObject);
        L.RegFunction("DisposeObject", DisposeObject);
        L.RegFunction("ChangeLOD", ChangeLOD);
        L.RegFunction("SetPosition", SetPosition);
        L.RegFunction("GetPivot", GetPivot);
        L.RegFunction("SetFlipX", SetFlipX);
        L.RegFunction("SetWidget", SetWidget);
        L.RegFunction("GetHandle", GetHandle);
        L.RegFunction("New", _CreateWorldObject_WorldHUDData);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("Attach", get_Attach, null);
        L.RegVar("Creating", get_Creating, null);
        L.RegVar("Destorying", get_Destorying, null);
        L.RegVar("Setting", get_Setting, null);
        L.RegVar("HUD", get_HUD, null);
        L.RegVar("FlipX", get_FlipX, null);
        L.RegVar("IsAvailable", get_IsAvailable, null);
        L.RegVar("HasObject", get_HasObject, null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateWorldObject_WorldHUDData(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // New takes no arguments; any argument at all raises a Lua error. The setting and
            // widget host are supplied later through DoSetting and SetWidget.
            if (count == 0)
            {
                WorldObject.WorldHUDData data = new WorldObject.WorldHUDData();
                ToLua.PushObject(L, data);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldHUDData.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DoSetting(IntPtr L)
    {
        try
        {
            // Takes self plus a WorldHUDSetting; CheckObject raises an error if position 2 is not
            // that type.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            WorldObject.WorldHUDSetting setting = (WorldObject.WorldHUDSetting)ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 2);
            data.DoSetting(setting);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateObject(IntPtr L)
    {
        try
        {
            // Takes four values: self, the attach handle string, the position and the pivot
            // factor. The boolean pushed back is HasObject after the attempt, so false means no
            // widget exists, for example because SetWidget was never called.
            ToLua.CheckArgsCount(L, 4);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            string handle = ToLua.CheckString(L, 2);
            Vector3 position = ToLua.ToVector3(L, 3);
            float pivot = (float)LuaDLL.luaL_checknumber(L, 4);
            // The Lua position is passed through; for a HUD that is not world-space it is handed
            // by reference to InitAttachSprite.
            bool created = data.CreateObject(handle, position, pivot);
            LuaDLL.lua_pushboolean(L, created);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DisposeObject(IntPtr L)
    {
        try
        {
            // Takes only self. Disposing clears Setting, so DoSetting is needed again before
            // another CreateObject.
            ToLua.CheckArgsCount(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            data.DisposeObject();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ChangeLOD(IntPtr L)
    {
        try
        {
            // Takes self and a distance value; the widget is shown only while this value is below
            // Setting.distance.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            float lod = (float)LuaDLL.luaL_checknumber(L, 2);
            data.ChangeLOD(lod);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetPosition(IntPtr L)
    {
        try
        {
            // Takes self and a Vector3 written to the widget's local position; this has no effect
            // before a widget exists.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            Vector3 position = ToLua.ToVector3(L, 2);
            data.SetPosition(position);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetPivot(IntPtr L)
    {
        try
        {
            // Pushes the widget's pivot, or 0 when no widget exists.
            ToLua.CheckArgsCount(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            float pivot = data.GetPivot();
            LuaDLL.lua_pushnumber(L, pivot);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetFlipX(IntPtr L)
    {
        try
        {
            // Takes self and a boolean. The flag is kept even without a widget and is applied at
            // creation.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            bool flip = LuaDLL.luaL_checkboolean(L, 2);
            data.SetFlipX(flip);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetWidget(IntPtr L)
    {
        try
        {
            // Takes self and the widget host; creation asks this host for the widget's GameObject.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 2);
            data.SetWidget(widget);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetHandle(IntPtr L)
    {
        try
        {
            // Pushes the handle recorded by the last CreateObject call.
            ToLua.CheckArgsCount(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)ToLua.CheckObject<WorldObject.WorldHUDData>(L, 1);
            string handle = data.GetHandle();
            LuaDLL.lua_pushstring(L, handle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Attach(IntPtr L)
    {
        // Property getters keep o outside the try so the catch can pass it with the nil-index
        // message. A nil self becomes null, and the member access then throws into that catch.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // Attach holds the handle from the most recent CreateObject call and is null before
            // the first one.
            LuaDLL.lua_pushstring(L, data.Attach);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Attach on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Creating(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // Creating is true only during CreateObject's own call.
            LuaDLL.lua_pushboolean(L, data.Creating);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Creating on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Destorying(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            LuaDLL.lua_pushboolean(L, data.Destorying);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Destorying on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Setting(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // Setting is null after DisposeObject and before the first DoSetting.
            ToLua.PushObject(L, data.Setting);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Setting on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HUD(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // The cast to UnityEngine.Object makes C# pick the Push overload for Unity objects.
            ToLua.Push(L, (UnityEngine.Object)data.HUD);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HUD on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_FlipX(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // FlipX keeps the last value given to SetFlipX and is false by default.
            LuaDLL.lua_pushboolean(L, data.FlipX);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index FlipX on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsAvailable(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // IsAvailable is true once DoSetting has supplied a non-null setting, and false again
            // after DisposeObject.
            LuaDLL.lua_pushboolean(L, data.IsAvailable);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAvailable on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HasObject(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldHUDData data = (WorldObject.WorldHUDData)o;
            // HasObject reports whether CreateObject produced a widget that DisposeObject has not
            // yet destroyed.
            LuaDLL.lua_pushboolean(L, data.HasObject);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasObject on a nil value");
        }
    }
}
