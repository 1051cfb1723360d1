// Stand-in for ToLua's ToLua class: pushing C# values to Lua and checking/reading them back, as the generated wraps call it.
// Numbers are Lua 5.4 numbers (integers stay integers), C# objects are userdata, vectors and colours are the prelude's tables.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public static partial class ToLua
    {
        // ---- push ----

        public static void Push(IntPtr L, object o)
        {
            if (o == null) { LuaDLL.lua_pushnil(L); return; }
            switch (o)
            {
                case string s: LuaDLL.lua_pushstring(L, s); return;
                case bool b: LuaDLL.lua_pushboolean(L, b); return;
                case int i: LuaDLL.lua_pushinteger(L, i); return;
                case long l: LuaDLL.lua_pushinteger(L, l); return;
                case uint u: LuaDLL.lua_pushinteger(L, u); return;
                case ulong ul: LuaDLL.tolua_pushuint64(L, ul); return;
                case short sh: LuaDLL.lua_pushinteger(L, sh); return;
                case ushort us: LuaDLL.lua_pushinteger(L, us); return;
                case byte by: LuaDLL.lua_pushinteger(L, by); return;
                case sbyte sb: LuaDLL.lua_pushinteger(L, sb); return;
                case char c: LuaDLL.lua_pushinteger(L, c); return;
                case float f: LuaDLL.lua_pushnumber(L, f); return;
                case double d: LuaDLL.lua_pushnumber(L, d); return;
                case decimal m: LuaDLL.lua_pushnumber(L, (double)m); return;
                case Enum e: LuaDLL.lua_pushinteger(L, Convert.ToInt64(e)); return;
                case LuaBaseRef r: Push(L, r); return;
            }
            bool done = false;
            PushEngineValue(L, o, ref done);
            if (!done) PushObject(L, o);
        }

        /// <summary>Engine values (vectors, colours, destroyed objects): filled in by ToLua.Unity.cs.</summary>
        static partial void PushEngineValue(IntPtr L, object o, ref bool done);
        static partial void ToEngineValue(IntPtr L, int pos, string name, ref object value);

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            if (r == null || !r.IsAlive) LuaDLL.lua_pushnil(L);
            else LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, r.GetReference());
        }

        public static void Push(IntPtr L, Delegate d) { if (d == null) LuaDLL.lua_pushnil(L); else PushObject(L, d); }
        public static void Push(IntPtr L, Type t) { if (t == null) LuaDLL.lua_pushnil(L); else PushObject(L, t); }
        public static void Push(IntPtr L, EventObject ev) { PushObject(L, ev); }

        /// <summary>Every array, whatever its element type, as the System.Array userdata (arr.Length, arr[0], arr:ToTable()).</summary>
        public static void Push(IntPtr L, Array array) { PushObject(L, array); }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null) LuaDLL.lua_pushnil(L);
            else LuaState.Get(L).PushObject(L, o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, (object)o);
        }

        public static void PushValue<T>(IntPtr L, T v) where T : struct
        {
            Push(L, (object)v);
        }

        public static void PusNullable<T>(IntPtr L, T? v) where T : struct
        {
            if (v.HasValue) Push(L, (object)v.Value);
            else LuaDLL.lua_pushnil(L);
        }

        /// <summary>Used as the __tostring of every class.</summary>
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        /// <summary>A struct that a wrap changed (a field set on its copy) goes back into its userdata at pos.</summary>
        public static void SetBack(IntPtr L, int pos, object o)
        {
            LuaState.SetUserdataObject(L, pos, o);
        }

        // ---- read and check ----

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        static string TypeNameAt(IntPtr L, int pos)
        {
            bool isObject;
            object o = LuaState.ToUserdataObject(L, pos, out isObject);
            if (isObject && o != null) return LuaMisc.GetTypeName(o.GetType());
            string vt = ValueTypeName(L, pos);
            return vt ?? LuaDLL.luaL_typename(L, pos);
        }

        static LuaException ArgError(IntPtr L, int pos, Type expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, LuaMisc.GetTypeName(expected), TypeNameAt(L, pos)));
        }

        /// <summary>The __name of a prelude value table (Vector3, Color...), or null.</summary>
        internal static string ValueTypeName(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE || LuaDLL.lua_getmetatable(L, pos) == 0) return null;
            LuaDLL.lua_pushstring(L, "__name");
            LuaDLL.lua_rawget(L, -2);
            string name = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TSTRING ? LuaDLL.lua_tostring(L, -1) : null;
            LuaDLL.lua_pop(L, 2);
            return name;
        }

        internal static double GetNumberField(IntPtr L, int pos, string name)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, pos);
            double d = LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);
            return d;
        }

        public static string ToString(IntPtr L, int pos)
        {
            return LuaDLL.lua_tostring(L, pos);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            bool isObject;
            object o = LuaState.ToUserdataObject(L, pos, out isObject);
            if (o is string s) return s;
            throw LuaDLL.ArgError(L, pos, "string");
        }

        /// <summary>The C# object at pos: a userdata's object, an integral number (fits an enum), else null.</summary>
        public static object ToObject(IntPtr L, int pos)
        {
            // Unlike ToLua's ToObject, which gives an object only for a userdata, this stub also
            // converts other values: an integer that fits an int gives an int, a larger one gives
            // a long, and any other number gives a double. Strings and booleans come back as
            // themselves, and tables go through ToVarObject.
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TUSERDATA:
                    bool isObject;
                    return LuaState.ToUserdataObject(L, pos, out isObject);
                case LuaTypes.LUA_TNUMBER:
                    return ToNumberObject(L, pos);
                case LuaTypes.LUA_TSTRING:
                    return LuaDLL.lua_tostring(L, pos);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaDLL.lua_toboolean(L, pos);
                case LuaTypes.LUA_TTABLE:
                    return ToVarObject(L, pos);
            }
            return null;
        }

        static object ToNumberObject(IntPtr L, int pos)
        {
            if (LuaDLL.lua_isinteger(L, pos) != 0)
            {
                long l = LuaDLL.lua_tointeger(L, pos);
                if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
                return l;
            }
            return LuaDLL.lua_tonumber(L, pos);
        }

        /// <summary>Any Lua value as C#: numbers as double (whole ones too, as ToLua gives them), tables as LuaTable or engine values.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(L, pos);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, pos);
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, pos);
                case LuaTypes.LUA_TFUNCTION: return ToLuaFunction(L, pos);
                case LuaTypes.LUA_TUSERDATA:
                    bool isObject;
                    return LuaState.ToUserdataObject(L, pos, out isObject);
                case LuaTypes.LUA_TTABLE:
                    string name = ValueTypeName(L, pos);
                    if (name != null)
                    {
                        object v = null;
                        ToEngineValue(L, pos, name, ref v);
                        if (v != null) return v;
                    }
                    return ToLuaTable(L, pos);
            }
            return null;
        }

        public static object ToVarObject(IntPtr L, int pos, Type t)
        {
            object o = ToVarObject(L, pos);
            return ChangeType(o, t);
        }

        internal static object ChangeType(object o, Type t)
        {
            if (o == null || t == typeof(object) || t.IsInstanceOfType(o)) return o;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsEnum) return Enum.ToObject(u, o);
            if (o is IConvertible && typeof(IConvertible).IsAssignableFrom(u)) return Convert.ChangeType(o, u);
            return o;
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE)
            {
                if (type.IsValueType) throw ArgError(L, pos, type);
                return null;
            }
            if (type.IsEnum && t == LuaTypes.LUA_TNUMBER) return Enum.ToObject(type, LuaDLL.lua_tointeger(L, pos));
            object o = ToVarObject(L, pos);
            if (type.IsInstanceOfType(o)) return o;
            if (o is LuaFunction f && typeof(Delegate).IsAssignableFrom(type)) return DelegateTraitsHelper.Create(type, f);
            throw ArgError(L, pos, type);
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TFUNCTION) return null;
            return LuaState.Get(L).ToLuaFunction(L, pos);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t != LuaTypes.LUA_TFUNCTION) throw LuaDLL.ArgError(L, pos, "function");
            return ToLuaFunction(L, pos);
        }

        public static LuaTable ToLuaTable(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE) return null;
            LuaDLL.lua_pushvalue(L, pos);
            return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), LuaState.Get(L));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t != LuaTypes.LUA_TTABLE) throw LuaDLL.ArgError(L, pos, "table");
            return ToLuaTable(L, pos);
        }

        public static T CheckDelegate<T>(IntPtr L, int pos) where T : class
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t == LuaTypes.LUA_TFUNCTION) return DelegateTraits<T>.Create(ToLuaFunction(L, pos));
            bool isObject;
            object o = LuaState.ToUserdataObject(L, pos, out isObject);
            if (o is T d) return d;
            throw ArgError(L, pos, typeof(T));
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pushstring(L, ".type");
                LuaDLL.lua_rawget(L, LuaDLL.lua_absindex(L, pos) );
                bool isType;
                object o = LuaState.ToUserdataObject(L, -1, out isType);
                LuaDLL.lua_pop(L, 1);
                if (o is Type ct) return ct;
            }
            if (t == LuaTypes.LUA_TSTRING)
            {
                Type nt = LuaMisc.FindType(LuaDLL.lua_tostring(L, pos));
                if (nt != null) return nt;
            }
            bool isObject;
            if (LuaState.ToUserdataObject(L, pos, out isObject) is Type ut) return ut;
            throw ArgError(L, pos, typeof(Type));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(L, pos);
            bool isObject;
            if (LuaState.ToUserdataObject(L, pos, out isObject) is byte[] b) return b;
            throw LuaDLL.ArgError(L, pos, "string");
        }

        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct
        {
            if (LuaDLL.lua_isnoneornil(L, pos)) return null;
            return StackTraits<T>.Check(L, pos);
        }

        // ---- arrays ----

        static T[] ReadArray<T>(IntPtr L, int pos, Func<IntPtr, int, T> read, bool check)
        {
            LuaTypes t = LuaDLL.lua_type(L, pos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t == LuaTypes.LUA_TTABLE)
            {
                pos = LuaDLL.lua_absindex(L, pos);
                int n = (int)LuaDLL.lua_rawlen(L, pos);
                T[] a = new T[n];
                for (int i = 0; i < n; i++)
                {
                    LuaDLL.lua_rawgeti(L, pos, i + 1);
                    try { a[i] = read(L, -1); }
                    finally { LuaDLL.lua_pop(L, 1); }
                }
                return a;
            }
            bool isObject;
            if (LuaState.ToUserdataObject(L, pos, out isObject) is T[] arr) return arr;
            if (check) throw ArgError(L, pos, typeof(T[]));
            return null;
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) { return ReadArray(L, pos, (l, p) => (T)ChangeType(LuaDLL.luaL_checknumber(l, p), typeof(T)), true); }
        public static T[] ToNumberArray<T>(IntPtr L, int pos) { return ReadArray(L, pos, (l, p) => (T)ChangeType(LuaDLL.lua_tonumber(l, p), typeof(T)), false); }
        public static string[] CheckStringArray(IntPtr L, int pos) { return ReadArray(L, pos, CheckString, true); }
        public static string[] ToStringArray(IntPtr L, int pos) { return ReadArray(L, pos, ToString, false); }
        public static bool[] CheckBoolArray(IntPtr L, int pos) { return ReadArray(L, pos, LuaDLL.luaL_checkboolean, true); }
        public static object[] CheckObjectArray(IntPtr L, int pos) { return ReadArray(L, pos, ToVarObject, true); }
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return ReadArray(L, pos, (l, p) => (T)CheckObject(l, p, typeof(T)), true); }
        public static T[] CheckStructArray<T>(IntPtr L, int pos) where T : struct { return ReadArray(L, pos, StackTraits<T>.Check, true); }
        public static T[] ToStructArray<T>(IntPtr L, int pos) where T : struct { return ReadArray(L, pos, StackTraits<T>.To, false); }

        public static T[] ToParamsObject<T>(IntPtr L, int pos, int count)
        {
            T[] a = new T[Math.Max(count, 0)];
            for (int i = 0; i < a.Length; i++) a[i] = (T)ChangeType(ToVarObject(L, pos + i), typeof(T));
            return a;
        }

        public static object[] ToParamsObject(IntPtr L, int pos, int count)
        {
            object[] a = new object[Math.Max(count, 0)];
            for (int i = 0; i < a.Length; i++) a[i] = ToVarObject(L, pos + i);
            return a;
        }
    }
}
