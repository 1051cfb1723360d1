/// <summary>
/// Binds Helpers.XunLeiPCHelper into Lua: three static functions (Init, ExecCmd, SetCallbacks), a
/// New constructor, tostring and a read-only Insance getter. Every wrapper checks the exact
/// argument count and converts each stack slot by position to the C# type before making the call.
/// It then returns the number of results it pushed, which is zero for the three calls. Errors
/// thrown in C# are caught and raised as Lua errors.
/// </summary>
public class Helpers_XunLeiPCHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registration starts here and ends at EndClass, and every function in between is attached
		// to this class.
		L.BeginClass(typeof(Helpers.XunLeiPCHelper), typeof(System.Object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ExecCmd", new LuaInterface.LuaCSFunction(ExecCmd));
		L.RegFunction("SetCallbacks", new LuaInterface.LuaCSFunction(SetCallbacks));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_XunLeiPCHelper));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Insance", new LuaInterface.LuaCSFunction(get_Insance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_XunLeiPCHelper(System.IntPtr L)
	{
		try
		{
			// A nonzero count, e.g. XunLeiPCHelper.New(nil) with count 1, goes to the luaL_throw
			// branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.XunLeiPCHelper obj = new Helpers.XunLeiPCHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.XunLeiPCHelper.New");
			}
		}
		catch(System.Exception e)
		{
			// Converts the caught exception into a Lua error, so it does not cross the native
			// boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Helpers.XunLeiPCHelper.Init(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExecCmd(System.IntPtr L)
	{
		try
		{
			// Two arguments are required, read as strings from positions 1 and 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Helpers.XunLeiPCHelper.ExecCmd(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCallbacks(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Wraps the Lua function as an Action of two strings.
			System.Action<string,string> arg0 = (System.Action<string,string>)LuaInterface.ToLua.CheckDelegate<System.Action<string,string>>(L, 1);
			Helpers.XunLeiPCHelper.SetCallbacks(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Insance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, Helpers.XunLeiPCHelper.Insance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
