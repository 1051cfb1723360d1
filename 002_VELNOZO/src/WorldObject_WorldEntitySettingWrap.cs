/*
 * Exposes WorldEntitySetting to Lua through ToLua. Register declares the class with
 * WorldModelSetting as its base and binds the constructor as New, two methods, __tostring and a
 * getter/setter pair for each of body, slots, layer, scale and small. Every callback reads its
 * arguments from the Lua stack by position, with the instance at position 1 for member calls. It
 * then calls the C# member, pushes any result and returns how many values it pushed. Exceptions
 * are caught and turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class WorldObject_WorldEntitySettingWrap
{
    /// <summary>
    /// The strings given here are the names Lua scripts use. Each RegVar pairs a getter with a
    /// setter, so all five fields are writable from Lua.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(WorldObject.WorldEntitySetting), typeof(WorldObject.WorldModelSetting));
        L.RegFunction("SetWorldEntityUseSmall", SetWorldEntityUseSmall);
        L.RegFunction("NewObj", NewObj);
        L.RegFunction("New", _CreateWorldObject_WorldEntitySetting);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("body", get_body, set_body);
        L.RegVar("slots", get_slots, set_slots);
        L.RegVar("layer", get_layer, set_layer);
        L.RegVar("scale", get_scale, set_scale);
        L.RegVar("small", get_small, set_small);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateWorldObject_WorldEntitySetting(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // With eight arguments, issmall takes the default of true, matching the C#
            // constructor; a ninth argument must be a boolean. Any other count raises a Lua error
            // without building anything.
            if (count == 8 || count == 9)
            {
                Vector2 offset = ToLua.ToVector2(L, 1);
                float angle = (float)LuaDLL.luaL_checknumber(L, 2);
                WorldObject.WorldModelSound sound = (WorldObject.WorldModelSound)ToLua.CheckObject<WorldObject.WorldModelSound>(L, 3);
                // luaL_checknumber raises a Lua error for a non-number. The cast to int drops the
                // fraction toward zero, so 3.7 gives body 3 and -3.7 gives -3.
                int body = (int)LuaDLL.luaL_checknumber(L, 4);
                // Position 5 must hold numbers, which are converted to an int array.
                int[] slots = ToLua.CheckNumberArray<int>(L, 5);
                string layer = ToLua.CheckString(L, 6);
                float scale = (float)LuaDLL.luaL_checknumber(L, 7);
                // The loading position at position 8 is read as a Vector3 and passed to the
                // constructor, which hands it to the inherited SetWorldLoadingPosition.
                Vector3 loading = ToLua.ToVector3(L, 8);
                bool issmall = count == 9 ? LuaDLL.luaL_checkboolean(L, 9) : true;
                WorldObject.WorldEntitySetting setting = new WorldObject.WorldEntitySetting(offset, angle, sound, body, slots, layer, scale, loading, issmall);
                // Pushes the new setting and reports one return value.
                ToLua.PushObject(L, setting);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldEntitySetting.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetWorldEntityUseSmall(IntPtr L)
    {
        try
        {
            // Takes two stack values: the setting at 1 and the flag at 2. A different count raises
            // an error.
            ToLua.CheckArgsCount(L, 2);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)ToLua.CheckObject<WorldObject.WorldEntitySetting>(L, 1);
            bool small = LuaDLL.luaL_checkboolean(L, 2);
            setting.SetWorldEntityUseSmall(small);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int NewObj(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)ToLua.CheckObject<WorldObject.WorldEntitySetting>(L, 1);
            // The GameObject comes from WorldEntityController.Instance via NewObj and is pushed
            // with PushSealed as the one return value.
            GameObject result = setting.NewObj();
            ToLua.PushSealed(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_body(IntPtr L)
    {
        // o is declared outside the try so the catch can hand it to toluaL_exception along with
        // the nil-index message. The instance is read with ToObject and a plain cast, so a nil
        // self yields null; the field access then throws, which lands in the catch.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            LuaDLL.lua_pushinteger(L, setting.body);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index body on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_slots(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            ToLua.Push(L, setting.slots);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index slots on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_layer(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            LuaDLL.lua_pushstring(L, setting.layer);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_scale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // scale is pushed as a Lua number widened from float.
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            LuaDLL.lua_pushnumber(L, setting.scale);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_small(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            // small is returned as a Lua boolean. set_small writes the field directly rather than
            // through SetWorldEntityUseSmall, which stores it the same way.
            LuaDLL.lua_pushboolean(L, setting.small);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index small on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_body(IntPtr L)
    {
        // Setters follow the getter pattern: instance at 1, new value at 2, and nothing returned
        // to Lua.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            // The number is truncated toward zero before it is stored, as in the constructor.
            setting.body = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index body on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_slots(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            // Replaces the whole array; position 2 must hold numbers.
            setting.slots = ToLua.CheckNumberArray<int>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index slots on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_layer(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            setting.layer = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_scale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            // The Lua number is narrowed to float before it is stored.
            setting.scale = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_small(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            WorldObject.WorldEntitySetting setting = (WorldObject.WorldEntitySetting)o;
            setting.small = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index small on a nil value");
        }
    }
}
