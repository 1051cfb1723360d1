/// <summary>
/// Registers Helpers.WebGLSDKHelper as a Lua class with four static functions, a zero-argument New
/// and tostring support; it has no Insance field. SetSDKCallback stores a Lua function on the C#
/// side. CallSDKFunc and CallSDKFuncSync send two strings and push one result back, an integer and
/// a string respectively. SyncDB takes no arguments and returns nothing. All four catch C#
/// exceptions and raise them as Lua errors.
/// </summary>
public class Helpers_WebGLSDKHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Helpers.WebGLSDKHelper), typeof(System.Object), null);
		L.RegFunction("SetSDKCallback", new LuaInterface.LuaCSFunction(SetSDKCallback));
		L.RegFunction("CallSDKFunc", new LuaInterface.LuaCSFunction(CallSDKFunc));
		L.RegFunction("CallSDKFuncSync", new LuaInterface.LuaCSFunction(CallSDKFuncSync));
		L.RegFunction("SyncDB", new LuaInterface.LuaCSFunction(SyncDB));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateHelpers_WebGLSDKHelper));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHelpers_WebGLSDKHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Any argument to New, such as WebGLSDKHelper.New(0), makes count nonzero and takes
			// the error branch.
			if (count == 0)
			{
				Helpers.WebGLSDKHelper obj = new Helpers.WebGLSDKHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.WebGLSDKHelper.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSDKCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Here the callback is kept as a LuaFunction reference rather than converted to an
			// Action, so the C# side gets the Lua function object itself.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			Helpers.WebGLSDKHelper.SetSDKCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallSDKFunc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int o = Helpers.WebGLSDKHelper.CallSDKFunc(arg0, arg1);
			// The int result becomes a Lua integer, and returning 1 tells Lua that one value came
			// back.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallSDKFuncSync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = Helpers.WebGLSDKHelper.CallSDKFuncSync(arg0, arg1);
			// The string result is pushed as the single return value.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SyncDB(System.IntPtr L)
	{
		try
		{
			// SyncDB takes no arguments, so a call such as SyncDB(x) fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Helpers.WebGLSDKHelper.SyncDB();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
