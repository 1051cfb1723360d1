/// <summary>
/// Binds Helpers.SteamHelper into Lua as a class with Init, ExecCmd, SetCallbacks, a New
/// constructor, string conversion and a read-only Insance field. Register must run on the LuaState
/// before Lua code touches the class. Each bound function reads its arguments from the Lua stack by
/// position and forwards them to the static C# member. It then returns how many values it pushed
/// back. Any C# exception is turned into a Lua error rather than escaping into native code.
/// </summary>
public class Helpers_SteamHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Helpers.SteamHelper), typeof(System.Object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ExecCmd", new LuaInterface.LuaCSFunction(ExecCmd));
		L.RegFunction("SetCallbacks", new LuaInterface.LuaCSFunction(SetCallbacks));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_SteamHelper));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Passing null as the setter leaves Insance readable but not assignable from Lua.
		L.RegVar("Insance", new LuaInterface.LuaCSFunction(get_Insance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_SteamHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New accepts no arguments: SteamHelper.New(1) has count 1 and raises a Lua error with
			// the message below.
			if (count == 0)
			{
				Helpers.SteamHelper obj = new Helpers.SteamHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.SteamHelper.New");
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
			// Any count other than exactly one throws here, before Init is reached, and the catch
			// below reports it to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Helpers.SteamHelper.Init(arg0);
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Helpers.SteamHelper.ExecCmd(arg0, arg1);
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
			// Wraps the Lua function at stack index 1 as an Action of two strings.
			System.Action<string,string> arg0 = (System.Action<string,string>)LuaInterface.ToLua.CheckDelegate<System.Action<string,string>>(L, 1);
			Helpers.SteamHelper.SetCallbacks(arg0);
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
			LuaInterface.ToLua.PushObject(L, Helpers.SteamHelper.Insance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
