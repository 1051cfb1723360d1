/// <summary>
/// Registers Helpers.TanWanPCHelper as a Lua class, so Lua can call its static Init, ExecCmd and
/// SetCallbacks, build an instance with New, print it, and read Insance. Each wrapper checks the
/// argument count first, then converts each stack slot to the C# type the target expects and calls
/// through. Its return value is the number of results it left on the Lua stack. Exceptions are
/// caught and handed to toluaL_exception, so a bad call surfaces as a Lua error.
/// </summary>
public class Helpers_TanWanPCHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Helpers.TanWanPCHelper), typeof(System.Object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ExecCmd", new LuaInterface.LuaCSFunction(ExecCmd));
		L.RegFunction("SetCallbacks", new LuaInterface.LuaCSFunction(SetCallbacks));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_TanWanPCHelper));
		// __tostring is a Lua metamethod, so tostring(obj) in Lua is routed through ToLua's
		// op_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Insance", new LuaInterface.LuaCSFunction(get_Insance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_TanWanPCHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// lua_gettop gives the number of values passed, and only zero reaches the constructor.
			if (count == 0)
			{
				Helpers.TanWanPCHelper obj = new Helpers.TanWanPCHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.TanWanPCHelper.New");
			}
		}
		catch(System.Exception e)
		{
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
			Helpers.TanWanPCHelper.Init(arg0);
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
			// Both strings are required, so a call with one argument fails here; positions 1 and 2
			// map to arg0 and arg1 in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Helpers.TanWanPCHelper.ExecCmd(arg0, arg1);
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
			System.Action<string,string> arg0 = (System.Action<string,string>)LuaInterface.ToLua.CheckDelegate<System.Action<string,string>>(L, 1);
			Helpers.TanWanPCHelper.SetCallbacks(arg0);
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
			// Pushes the current static value as the single result, which is why this returns 1.
			LuaInterface.ToLua.PushObject(L, Helpers.TanWanPCHelper.Insance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
