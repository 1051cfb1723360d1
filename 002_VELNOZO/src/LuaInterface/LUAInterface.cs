/*
 * Managed mirror of Lua C API constants and callback signatures, covering type tags, collector
 * options, thread status codes, hook masks and hook events; the values cross into native code, so
 * each must equal the native library's number.
 */
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    /// <summary>
    /// Cdecl lets native Lua call the delegate as a C function pointer; per the Lua C API it gets
    /// the raw state pointer and returns how many results it pushed.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
    }

    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    public enum LuaMask
    {
        /// <summary>
        /// Single bits, so masks combine with OR, e.g. LUA_MASKCALL | LUA_MASKRET = 3.
        /// </summary>
        LUA_MASKCALL = 1 << 0,
        LUA_MASKRET = 1 << 1,
        LUA_MASKLINE = 1 << 2,
        LUA_MASKCOUNT = 1 << 3
    }

    public enum LuaHookFlag
    {
        LUA_HOOKCALL = 0,
        LUA_HOOKRET = 1,
        LUA_HOOKLINE = 2,
        LUA_HOOKCOUNT = 3,
        LUA_HOOKTAILRET = 4,
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);

    public static class ToLuaFlags
    {
        public const int INDEX_ERROR = 1;
        public const int USE_INT64 = 2;
    }
}
