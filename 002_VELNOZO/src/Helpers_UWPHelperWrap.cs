/// <summary>
/// Makes Helpers.UWPHelper usable from Lua: the static members Init, ExecCmd and SetCallbacks, the
/// instance method Start, a zero-argument New, tostring support and a read-only Insance getter. Lua
/// can obtain an object either from New or from Insance and then call Start on it. The other
/// functions need no instance. Every wrapper validates the argument count and types and calls the
/// C# member. It returns the count of values pushed for Lua, and converts any exception into a Lua
/// error.
/// </summary>
public class Helpers_UWPHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Helpers.UWPHelper), typeof(System.Object), null);
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(Start));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ExecCmd", new LuaInterface.LuaCSFunction(ExecCmd));
		L.RegFunction("SetCallbacks", new LuaInterface.LuaCSFunction(SetCallbacks));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_UWPHelper));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Only a getter is registered, so assigning Insance from Lua is not supported.
		L.RegVar("Insance", new LuaInterface.LuaCSFunction(get_Insance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_UWPHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With count 0 a fresh UWPHelper is pushed and returned; any argument at all falls to
			// luaL_throw.
			if (count == 0)
			{
				Helpers.UWPHelper obj = new Helpers.UWPHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.UWPHelper.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Start is an instance method, so stack index 1 must hold the UWPHelper itself, which
			// Lua passes with the colon form obj:Start(). The count check above counts that object
			// as the one argument.
			Helpers.UWPHelper obj = (Helpers.UWPHelper)LuaInterface.ToLua.CheckObject<Helpers.UWPHelper>(L, 1);
			obj.Start();
			return 0;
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
			Helpers.UWPHelper.Init(arg0);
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
			// Exactly two strings are expected; ExecCmd("a") or ExecCmd("a", "b", "c") throws
			// before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Helpers.UWPHelper.ExecCmd(arg0, arg1);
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
			Helpers.UWPHelper.SetCallbacks(arg0);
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
			// Pushes the object held in the static Insance and reports one result.
			LuaInterface.ToLua.PushObject(L, Helpers.UWPHelper.Insance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
