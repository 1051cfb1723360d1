// Stand-in for ToLua's LuaDLL (the tolua native library's API), on the Lua 5.4 of the served KeraLua package (liblua54).
// Functions that would raise a Lua error (luaL_check*, luaL_throw, toluaL_exception) never long-jump here:
// checks throw a LuaException, and luaL_throw/toluaL_exception record the message as the pending error and return
// LuaDLL.LUA_ERROR_RESULT; once the C# function returns, whatever it returns, the function trampoline
// (LuaState.PushCSFunction) raises the pending error in Lua.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public static partial class LuaDLL
    {
        const string LIB = "lua54";
        public const int LUA_MULTRET = -1;
        public const int LUAI_MAXSTACK = 1000000;
        /// <summary>
        /// This is Lua 5.4's registry pseudo-index, -1000000 - 1000 = -1001000, and
        /// lua_upvalueindex below counts down from it. ToLua's own LuaDLL, built for LuaJIT, uses
        /// -10000 here, and it also has a globals pseudo-index that this stub does not define; in
        /// Lua 5.4 the globals table is instead the registry entry at LUA_RIDX_GLOBALS.
        /// </summary>
        public const int LUA_REGISTRYINDEX = -LUAI_MAXSTACK - 1000;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_RIDX_GLOBALS = 2;
        /// <summary>What a LuaCSFunction returns when it raised an error (or left an error message on the stack).</summary>
        public const int LUA_ERROR_RESULT = -1;

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_close(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")] static extern int lua_type_(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr L, int idx, out int isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr L, int idx, out int isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern UIntPtr lua_rawlen(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushnumber")] static extern void lua_pushnumber_(IntPtr L, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr L, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getglobal(IntPtr L, string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gc(IntPtr L, int what, int data);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_resume(IntPtr L, IntPtr from, int narg, out int nres);

        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)lua_type_(L, idx); }
        public static bool lua_toboolean(IntPtr L, int idx) { return lua_toboolean_(L, idx) != 0; }
        public static void lua_pushboolean(IntPtr L, bool b) { lua_pushboolean_(L, b ? 1 : 0); }

        /// <summary>A whole number within ±2^53 (not -0.0) goes as a Lua integer, so that it prints as LuaJIT's numbers do (2, not 2.0).</summary>
        public static void lua_pushnumber(IntPtr L, double n)
        {
            // For example, 3.0 goes as the integer 3 and prints as 3. Values such as 3.5, -0.0 and
            // 2^60 (beyond 2^53) stay floats, because LuaJIT under ToLua has no integer subtype,
            // while Lua 5.4 would print a float 3.0 as "3.0".
            if (Math.Abs(n) <= 9007199254740992.0 && Math.Floor(n) == n && !(n == 0 && double.IsNegative(n))) lua_pushinteger(L, (long)n);
            else lua_pushnumber_(L, n);
        }

        public static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }
        public static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_pop(L, 1); }
        public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
        public static bool lua_isnoneornil(IntPtr L, int idx) { return lua_type(L, idx) <= LuaTypes.LUA_TNIL; }
        public static int lua_isuserdata(IntPtr L, int idx) { LuaTypes t = lua_type(L, idx); return t == LuaTypes.LUA_TUSERDATA || t == LuaTypes.LUA_TLIGHTUSERDATA ? 1 : 0; }
        public static double lua_tonumber(IntPtr L, int idx) { int ok; return lua_tonumberx(L, idx, out ok); }
        public static long lua_tointeger(IntPtr L, int idx) { int ok; return lua_tointegerx(L, idx, out ok); }
        public static int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc) { return lua_pcallk(L, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero); }
        public static int tolua_objlen(IntPtr L, int idx) { return (int)lua_rawlen(L, idx); }

        public static string lua_tostring(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER) return null;
            if (t == LuaTypes.LUA_TNUMBER)
            {
                // converted on a copy: lua_tolstring turns a number into a string in place (that would break lua_next)
                lua_pushvalue(L, idx);
                string s = lua_tostring(L, -1, true);
                lua_pop(L, 1);
                return s;
            }
            return lua_tostring(L, idx, true);
        }

        static string lua_tostring(IntPtr L, int idx, bool raw)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] buf = new byte[(int)len];
            Marshal.Copy(p, buf, 0, buf.Length);
            return buf;
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) { lua_pushnil(L); return; }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, b, (UIntPtr)b.Length);
        }

        public static void lua_pushbytes(IntPtr L, byte[] b)
        {
            if (b == null) { lua_pushnil(L); return; }
            lua_pushlstring(L, b, (UIntPtr)b.Length);
        }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);
        }

        public static string luaL_typename(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            return t == LuaTypes.LUA_TNONE ? "no value" : t.ToString().Substring(5).ToLowerInvariant();
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            int ok;
            double d = lua_tonumberx(L, idx, out ok);
            if (ok == 0) throw ArgError(L, idx, "number");
            return d;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TBOOLEAN) throw ArgError(L, idx, "boolean");
            return lua_toboolean(L, idx);
        }

        public static bool tolua_isint64(IntPtr L, int idx) { return lua_isinteger(L, idx) != 0; }
        public static bool tolua_isuint64(IntPtr L, int idx) { return lua_isinteger(L, idx) != 0 && lua_tointeger(L, idx) >= 0; }
        public static long tolua_toint64(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TNUMBER && lua_isinteger(L, idx) == 0 ? (long)lua_tonumber(L, idx) : lua_tointeger(L, idx); }
        public static ulong tolua_touint64(IntPtr L, int idx) { return lua_isinteger(L, idx) != 0 ? (ulong)lua_tointeger(L, idx) : (ulong)lua_tonumber(L, idx); }
        public static void tolua_pushint64(IntPtr L, long n) { lua_pushinteger(L, n); }
        public static void tolua_pushuint64(IntPtr L, ulong n) { if (n <= long.MaxValue) lua_pushinteger(L, (long)n); else lua_pushnumber(L, n); }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TNUMBER) throw ArgError(L, idx, "long");
            return tolua_toint64(L, idx);
        }

        public static ulong tolua_checkuint64(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TNUMBER) throw ArgError(L, idx, "ulong");
            return tolua_touint64(L, idx);
        }

        static string pendingError;

        /// <summary>Records the message as the pending error (the first one stands, as a raise would end the function):
        /// the caller's Lua code gets it as a Lua error once the C# function returns.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            if (pendingError == null) pendingError = message ?? "";
            return LUA_ERROR_RESULT;
        }

        /// <summary>The pending error, now cleared; null when there is none.</summary>
        internal static string TakePendingError()
        {
            string e = pendingError;
            pendingError = null;
            return e;
        }

        /// <summary>A getter or setter failed: with no target object the fault is the nil receiver, named by msg.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            return luaL_throw(L, o == null && msg != null ? msg : ExceptionMessage(e));
        }

        static string ExceptionMessage(Exception e)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            if (e is LuaException) return e.Message;
            return e.GetType().Name == "Exception" ? e.Message : e.GetType().FullName + ": " + e.Message;
        }

        public static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, luaL_typename(L, idx)));
        }
    }
}
