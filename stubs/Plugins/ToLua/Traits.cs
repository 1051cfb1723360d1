// Stand-in for ToLua's TypeTraits, StackTraits, DelegateTraits and TypeChecker: per-type push/check handlers,
// filled in by the generated DelegateFactory.Register, with defaults for every other type.
using System;

namespace LuaInterface
{
    public static class TypeTraits<T>
    {
        static Func<IntPtr, int, bool> check = DefaultCheck;

        public static void Init(Func<IntPtr, int, bool> func) { check = func ?? DefaultCheck; }

        public static bool Check(IntPtr L, int pos) { return check(L, pos); }

        static bool DefaultCheck(IntPtr L, int pos) { return TypeChecker.CheckType(typeof(T), L, pos); }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, o) => ToLua.Push(L, (object)o);
        public static Func<IntPtr, int, T> Check = DefaultCheck;
        public static Func<IntPtr, int, T> To = DefaultTo;

        static T DefaultCheck(IntPtr L, int pos)
        {
            Type t = typeof(T);
            if (t == typeof(string)) return (T)(object)ToLua.CheckString(L, pos);
            if (t == typeof(bool)) return (T)(object)LuaDLL.luaL_checkboolean(L, pos);
            if (t == typeof(long)) return (T)(object)LuaDLL.tolua_checkint64(L, pos);
            if (t == typeof(ulong)) return (T)(object)LuaDLL.tolua_checkuint64(L, pos);
            if (t.IsPrimitive && t != typeof(IntPtr)) return (T)ToLua.ChangeType(LuaDLL.luaL_checknumber(L, pos), t);
            if (t == typeof(object)) return (T)ToLua.ToVarObject(L, pos);
            if (t == typeof(LuaFunction)) return (T)(object)ToLua.CheckLuaFunction(L, pos);
            if (t == typeof(LuaTable)) return (T)(object)ToLua.CheckLuaTable(L, pos);
            object o = ToLua.CheckObject(L, pos, t);
            return o == null ? default(T) : (T)o;
        }

        static T DefaultTo(IntPtr L, int pos)
        {
            object o = ToLua.ToVarObject(L, pos, typeof(T));
            return o is T v ? v : default(T);
        }
    }

    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> create;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> func) { create = func; }

        public static T Create(LuaFunction func) { return Create(func, null); }

        /// <summary>One delegate per Lua function (and self): a second request gets one over the same LuaDelegate.</summary>
        public static T Create(LuaFunction func, LuaTable self)
        {
            if (create == null) throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(typeof(T))));
            if (func == null) return create(null, null, self != null);
            LuaState state = func.GetLuaState();
            LuaDelegate target = state.GetLuaDelegate(func, self);
            if (target != null)
            {
                func.Dispose();
                return (T)(object)Delegate.CreateDelegate(typeof(T), target, target.method);
            }
            T d = create(func, self, self != null);
            state.AddLuaDelegate((d as Delegate).Target as LuaDelegate, func, self);
            return d;
        }
    }

    static class DelegateTraitsHelper
    {
        internal static object Create(Type t, LuaFunction func)
        {
            Type traits = typeof(DelegateTraits<>).MakeGenericType(t);
            return traits.GetMethod("Create", new[] { typeof(LuaFunction) }).Invoke(null, new object[] { func });
        }
    }

    public static class TypeChecker
    {
        /// <summary>Whether the Lua value at pos can be read as a t (what the generated overload choice asks).</summary>
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (t == typeof(object)) return lt != LuaTypes.LUA_TNONE;
            if (t == typeof(string)) return lt == LuaTypes.LUA_TSTRING || lt == LuaTypes.LUA_TNIL;
            if (t == typeof(bool)) return lt == LuaTypes.LUA_TBOOLEAN;
            if (t.IsPrimitive || t.IsEnum || t == typeof(decimal))
            {
                if (lt == LuaTypes.LUA_TNUMBER) return true;
                if (!t.IsEnum) return false;
            }
            if (t == typeof(LuaFunction)) return lt == LuaTypes.LUA_TFUNCTION || lt == LuaTypes.LUA_TNIL;
            if (t == typeof(LuaTable)) return lt == LuaTypes.LUA_TTABLE || lt == LuaTypes.LUA_TNIL;
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegateType(t, L, pos);
            if (t == typeof(Type) && lt == LuaTypes.LUA_TTABLE) return true;
            if (lt == LuaTypes.LUA_TNIL) return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            if (lt == LuaTypes.LUA_TTABLE)
            {
                string name = ToLua.ValueTypeName(L, pos);
                if (name != null) return name == t.Name;
                return t.IsArray;
            }
            if (lt == LuaTypes.LUA_TUSERDATA)
            {
                bool isObject;
                object o = LuaState.ToUserdataObject(L, pos, out isObject);
                return isObject && (o == null || t.IsInstanceOfType(o));
            }
            return false;
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TFUNCTION) return true;
            bool isObject;
            object o = LuaState.ToUserdataObject(L, pos, out isObject);
            return o != null && t.IsInstanceOfType(o);
        }

        public static bool CheckTypes<T1>(IntPtr L, int pos) { return TypeTraits<T1>.Check(L, pos); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1); }
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) { return CheckTypes<T1, T2>(L, pos) && TypeTraits<T3>.Check(L, pos + 2); }
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3>(L, pos) && TypeTraits<T4>.Check(L, pos + 3); }
        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4>(L, pos) && TypeTraits<T5>.Check(L, pos + 4); }

        public static bool CheckParamsType<T>(IntPtr L, int begin, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (!TypeTraits<T>.Check(L, begin + i)) return false;
            }
            return true;
        }
    }
}
