/// <summary>
/// Publishes Helpers.WindowsHelper to Lua as a class: Init takes one string, ExecCmd takes two
/// strings, and SetCallbacks takes a Lua function of two strings. New builds an instance only when
/// given no arguments, and Insance is exposed read-only. Each entry point checks its argument count
/// and converts stack values by position before calling the static C# member. It returns the number
/// of pushed results. Exceptions are converted to Lua errors in each catch block.
/// </summary>
public class Helpers_WindowsHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Helpers.WindowsHelper), typeof(System.Object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ExecCmd", new LuaInterface.LuaCSFunction(ExecCmd));
		L.RegFunction("SetCallbacks", new LuaInterface.LuaCSFunction(SetCallbacks));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_WindowsHelper));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The null setter means Lua can read Insance but not assign it.
		L.RegVar("Insance", new LuaInterface.LuaCSFunction(get_Insance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_WindowsHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an argument-free call constructs the object; WindowsHelper.New("x") gets a Lua
			// error instead.
			if (count == 0)
			{
				Helpers.WindowsHelper obj = new Helpers.WindowsHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.WindowsHelper.New");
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
			Helpers.WindowsHelper.Init(arg0);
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
			// Rejects any call that does not pass exactly two values, before either string is
			// read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Helpers.WindowsHelper.ExecCmd(arg0, arg1);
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
			// The Lua function is turned into an Action of two strings before SetCallbacks sees
			// it.
			System.Action<string,string> arg0 = (System.Action<string,string>)LuaInterface.ToLua.CheckDelegate<System.Action<string,string>>(L, 1);
			Helpers.WindowsHelper.SetCallbacks(arg0);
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
			// Pushes whatever Insance currently holds; the return of 1 means one value is handed
			// back to Lua.
			LuaInterface.ToLua.PushObject(L, Helpers.WindowsHelper.Insance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
