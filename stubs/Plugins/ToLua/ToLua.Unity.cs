// Stand-in for ToLua's engine value types: Vector2/3/4, Vector2Int/3Int, Quaternion, Color and Ray travel as the
// prelude's Lua tables (fields x,y,z,w / r,g,b,a / origin,direction); a destroyed engine object is pushed as nil.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        /// <summary>
        /// Builds the table in C# with raw sets and takes as its metatable the global table named
        /// by type, if that global is a table; ToLua instead packs these values by calling Lua-side
        /// constructor functions that it keeps in the registry.
        /// </summary>
        static void PushTable(IntPtr L, string type, string[] names, params double[] values)
        {
            LuaDLL.lua_createtable(L, 0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                LuaDLL.lua_pushstring(L, names[i]);
                LuaDLL.lua_pushnumber(L, values[i]);
                LuaDLL.lua_rawset(L, -3);
            }
            SetValueMeta(L, type);
        }

        static void SetValueMeta(IntPtr L, string type)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            LuaDLL.lua_pushstring(L, type);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE) LuaDLL.lua_setmetatable(L, -2);
            else LuaDLL.lua_pop(L, 1);
        }

        static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" }, RGBA = { "r", "g", "b", "a" };

        public static void Push(IntPtr L, Vector3 v) { PushTable(L, "Vector3", XYZ, v.x, v.y, v.z); }
        public static void Push(IntPtr L, Vector2 v) { PushTable(L, "Vector2", XY, v.x, v.y); }
        public static void Push(IntPtr L, Vector4 v) { PushTable(L, "Vector4", XYZW, v.x, v.y, v.z, v.w); }
        public static void Push(IntPtr L, Quaternion q) { PushTable(L, "Quaternion", XYZW, q.x, q.y, q.z, q.w); }
        public static void Push(IntPtr L, Color c) { PushTable(L, "Color", RGBA, c.r, c.g, c.b, c.a); }
        public static void Push(IntPtr L, Vector2Int v) { PushTable(L, "Vector2Int", XY, v.x, v.y); }
        public static void Push(IntPtr L, Vector3Int v) { PushTable(L, "Vector3Int", XYZ, v.x, v.y, v.z); }

        public static void Push(IntPtr L, Ray r)
        {
            LuaDLL.lua_createtable(L, 0, 2);
            LuaDLL.lua_pushstring(L, "origin");
            Push(L, r.origin);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "direction");
            Push(L, r.direction);
            LuaDLL.lua_rawset(L, -3);
            SetValueMeta(L, "Ray");
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            if (o == null) LuaDLL.lua_pushnil(L);
            else PushObject(L, o);
        }

        static partial void PushEngineValue(IntPtr L, object o, ref bool done)
        {
            done = true;
            switch (o)
            {
                case Vector3 v3: Push(L, v3); return;
                case Vector2 v2: Push(L, v2); return;
                case Vector4 v4: Push(L, v4); return;
                case Quaternion q: Push(L, q); return;
                case Color c: Push(L, c); return;
                case Vector2Int i2: Push(L, i2); return;
                case Vector3Int i3: Push(L, i3); return;
                case Ray r: Push(L, r); return;
                case UnityEngine.Object uo when uo == null: LuaDLL.lua_pushnil(L); return;
            }
            done = false;
        }

        static partial void ToEngineValue(IntPtr L, int pos, string name, ref object value)
        {
            switch (name)
            {
                case "Vector3": value = ToVector3(L, pos); return;
                case "Vector2": value = ToVector2(L, pos); return;
                case "Vector4": value = ToVector4(L, pos); return;
                case "Quaternion": value = ToQuaternion(L, pos); return;
                case "Color": value = ToColor(L, pos); return;
                case "Vector2Int": value = new Vector2Int((int)GetNumberField(L, pos, "x"), (int)GetNumberField(L, pos, "y")); return;
                case "Vector3Int": value = new Vector3Int((int)GetNumberField(L, pos, "x"), (int)GetNumberField(L, pos, "y"), (int)GetNumberField(L, pos, "z")); return;
                case "Ray": value = ToRay(L, pos); return;
            }
        }

        static void CheckTable(IntPtr L, int pos, string type)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE) throw LuaDLL.ArgError(L, pos, type);
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Vector3");
            return new Vector3((float)GetNumberField(L, pos, "x"), (float)GetNumberField(L, pos, "y"), (float)GetNumberField(L, pos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Vector2");
            return new Vector2((float)GetNumberField(L, pos, "x"), (float)GetNumberField(L, pos, "y"));
        }

        public static Vector4 ToVector4(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Vector4");
            return new Vector4((float)GetNumberField(L, pos, "x"), (float)GetNumberField(L, pos, "y"), (float)GetNumberField(L, pos, "z"), (float)GetNumberField(L, pos, "w"));
        }

        public static Quaternion ToQuaternion(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Quaternion");
            return new Quaternion((float)GetNumberField(L, pos, "x"), (float)GetNumberField(L, pos, "y"), (float)GetNumberField(L, pos, "z"), (float)GetNumberField(L, pos, "w"));
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Color");
            return new Color((float)GetNumberField(L, pos, "r"), (float)GetNumberField(L, pos, "g"), (float)GetNumberField(L, pos, "b"), (float)GetNumberField(L, pos, "a"));
        }

        public static Ray ToRay(IntPtr L, int pos)
        {
            CheckTable(L, pos, "Ray");
            pos = LuaDLL.lua_absindex(L, pos);
            LuaDLL.lua_pushstring(L, "origin");
            LuaDLL.lua_rawget(L, pos);
            LuaDLL.lua_pushstring(L, "direction");
            LuaDLL.lua_rawget(L, pos);
            try { return new Ray(ToVector3(L, -2), ToVector3(L, -1)); }
            finally { LuaDLL.lua_pop(L, 2); }
        }
    }
}
