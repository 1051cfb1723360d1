/*
 * Exposes a set of static numeric, string, calendar and sorting-layer helpers to Lua as a global
 * library named LuaHelper. Register builds the library table and binds each Lua name to one
 * private wrapper. Each wrapper follows the same path: check the argument count, read typed values
 * from the Lua stack, call the matching LuaHelper method, then push the result back. Lua numbers
 * arrive as doubles and are cast to the integer type the helper expects, so fractional parts are
 * dropped before the call. Any exception becomes a Lua error instead of crossing into native code.
 */
using System;
using Lua;
using LuaInterface;

public class Lua_LuaHelperWrap
{
	/// <summary>
	/// Must run against a LuaState before any Lua script calls LuaHelper.*. Each RegFunction ties a
	/// Lua-visible name to one wrapper below, so renaming a wrapper or the string breaks that
	/// binding.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegConstant has to sit between BeginStaticLibs and EndStaticLibs,
		// which open and close the LuaHelper table; entries registered outside that pair would not
		// land in this library.
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("Low16", new LuaCSFunction(Low16));
		L.RegFunction("High16", new LuaCSFunction(High16));
		L.RegFunction("LowInt32", new LuaCSFunction(LowInt32));
		L.RegFunction("SplitInt32", new LuaCSFunction(SplitInt32));
		L.RegFunction("HighInt32", new LuaCSFunction(HighInt32));
		L.RegFunction("LowUInt32", new LuaCSFunction(LowUInt32));
		L.RegFunction("HighUInt32", new LuaCSFunction(HighUInt32));
		L.RegFunction("LShift", new LuaCSFunction(LShift));
		L.RegFunction("Bor", new LuaCSFunction(Bor));
		L.RegFunction("ByteToSbyte", new LuaCSFunction(ByteToSbyte));
		L.RegFunction("UShortToShort", new LuaCSFunction(UShortToShort));
		L.RegFunction("UIntToInt", new LuaCSFunction(UIntToInt));
		L.RegFunction("ToInt64String", new LuaCSFunction(ToInt64String));
		L.RegFunction("ToPinYin", new LuaCSFunction(ToPinYin));
		L.RegFunction("GetMD5UTF8", new LuaCSFunction(GetMD5UTF8));
		L.RegFunction("ToChineseCalendar", new LuaCSFunction(ToChineseCalendar));
		L.RegFunction("SortingLayerNameToID", new LuaCSFunction(SortingLayerNameToID));
		// Lua scripts read this as LuaHelper.BUFFER_SIZE. It is a plain number value, not a
		// function.
		L.RegConstant("BUFFER_SIZE", 4096.0);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation. The
	/// int returned is how many values were pushed onto the Lua stack: 1 on success here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Low16(IntPtr L)
	{
		int result;
		try
		{
			// Raises a Lua error unless exactly one argument was passed.
			ToLua.CheckArgsCount(L, 1);
			// Raises a Lua error if argument 1 is not a number; the value comes back as a double.
			double num = LuaDLL.luaL_checknumber(L, 1);
			// The cast to uint drops any fraction, so 70000.9 is handed on as 70000.
			uint num2 = LuaHelper.Low16((uint)num);
			// The uint result is pushed as a Lua number (double), which holds every uint value
			// exactly.
			LuaDLL.lua_pushnumber(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error so it does not unwind through native
			// Lua frames; the return value is whatever tolua reports for the raised error.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int High16(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			uint num2 = LuaHelper.High16((uint)num);
			LuaDLL.lua_pushnumber(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LowInt32(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Reads argument 1 as a 64-bit signed value, so values beyond double precision can
			// reach the helper intact.
			long int2 = LuaDLL.tolua_checkint64(L, 1);
			int num = LuaHelper.LowInt32(int2);
			// The int result is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplitInt32(IntPtr L)
	{
		int result;
		try
		{
			// Takes three arguments in order: a 64-bit value, a string, and a number that is cast
			// to int.
			ToLua.CheckArgsCount(L, 3);
			long int2 = LuaDLL.tolua_checkint64(L, 1);
			string text = ToLua.CheckString(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 3);
			int num2 = LuaHelper.SplitInt32(int2, text, (int)num);
			LuaDLL.lua_pushinteger(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HighInt32(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			long int2 = LuaDLL.tolua_checkint64(L, 1);
			int num = LuaHelper.HighInt32(int2);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LowUInt32(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Reads argument 1 as an unsigned 64-bit value.
			ulong num = LuaDLL.tolua_checkuint64(L, 1);
			uint num2 = LuaHelper.LowUInt32(num);
			// Pushed as a Lua number rather than an integer so uint results above int.MaxValue,
			// such as 4000000000, keep their value.
			LuaDLL.lua_pushnumber(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HighUInt32(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ulong num = LuaDLL.tolua_checkuint64(L, 1);
			uint num2 = LuaHelper.HighUInt32(num);
			LuaDLL.lua_pushnumber(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LShift(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read as doubles and then cast to int, dropping any fraction before
			// the helper runs.
			double num = LuaDLL.luaL_checknumber(L, 1);
			double num2 = LuaDLL.luaL_checknumber(L, 2);
			int num3 = LuaHelper.LShift((int)num, (int)num2);
			LuaDLL.lua_pushinteger(L, num3);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Bor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 1);
			double num2 = LuaDLL.luaL_checknumber(L, 2);
			// Both arguments are truncated to int before being passed on; the int result is pushed
			// as a Lua integer.
			int num3 = LuaHelper.Bor((int)num, (int)num2);
			LuaDLL.lua_pushinteger(L, num3);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ByteToSbyte(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			// Example: Lua passes 200.5, luaL_checknumber yields 200.5, the byte cast drops the
			// fraction to 200, and the helper receives 200.
			sbyte b = LuaHelper.ByteToSbyte((byte)num);
			// The sbyte result is widened to double for the Lua stack.
			LuaDLL.lua_pushnumber(L, (double)b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UShortToShort(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			// The incoming number is cast to short before the call, and the short result is
			// widened to double on the way back.
			short num2 = LuaHelper.UShortToShort((short)num);
			LuaDLL.lua_pushnumber(L, (double)num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIntToInt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			// The number is cast to uint for the helper; the int it returns is pushed as a Lua
			// integer.
			int num2 = LuaHelper.UIntToInt((uint)num);
			LuaDLL.lua_pushinteger(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToInt64String(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 1);
			double num2 = LuaDLL.luaL_checknumber(L, 2);
			// Two numbers are truncated to int and the helper returns a string, which is pushed as
			// a Lua string.
			string s = LuaHelper.ToInt64String((int)num, (int)num2);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToPinYin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Raises a Lua error if argument 1 cannot be read as a string.
			string text = ToLua.CheckString(L, 1);
			string s = LuaHelper.ToPinYin(text);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMD5UTF8(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string text = ToLua.CheckString(L, 1);
			// The string result is pushed back as a Lua string.
			string s = LuaHelper.GetMD5UTF8(text);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToChineseCalendar(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			double num = LuaDLL.luaL_checknumber(L, 1);
			double num2 = LuaDLL.luaL_checknumber(L, 2);
			double d = LuaDLL.luaL_checknumber(L, 3);
			// All three arguments are truncated to int before the call.
			int[] intArray = LuaHelper.ToChineseCalendar((int)num, (int)num2, (int)d);
			// ToLua.Push marshals the returned int[] to the Lua side as one value, so the wrapper
			// still reports a single result.
			ToLua.Push(L, intArray);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SortingLayerNameToID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string text = ToLua.CheckString(L, 1);
			// Reads a layer name string and pushes the int the helper returns as a Lua integer.
			int num = LuaHelper.SortingLayerNameToID(text);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
