/// <summary>
/// Exposes the static WXInterface API to Lua through ToLua. Register opens a static library named
/// WXInterface and binds each Lua name to a private wrapper. It also adds a read-only
/// USER_DATA_PATH variable. Every wrapper follows the same path: it checks the argument count or
/// picks an overload from the stack height, converts each stack slot to a C# value, calls the
/// matching WXInterface method, pushes any result and returns how many values it pushed.
/// Exceptions, including failed argument checks, are handed to toluaL_exception instead of
/// unwinding through native Lua. Register must run on a LuaState before Lua code can use any of
/// these names.
/// </summary>
public class WXInterfaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Everything registered before EndStaticLibs lands in the WXInterface table, so the Begin
		// and End calls must stay paired around the list. The quoted strings are the names Lua
		// scripts call. Renaming a string breaks scripts, while renaming the C# wrapper only needs
		// this list updated.
		L.BeginStaticLibs("WXInterface");
		L.RegFunction("InitSetting", new LuaInterface.LuaCSFunction(InitSetting));
		L.RegFunction("SetNoAutoDownloadData", new LuaInterface.LuaCSFunction(SetNoAutoDownloadData));
		L.RegFunction("SetCheckLoadGroupVersion", new LuaInterface.LuaCSFunction(SetCheckLoadGroupVersion));
		L.RegFunction("SetScreenOrientation", new LuaInterface.LuaCSFunction(SetScreenOrientation));
		L.RegFunction("InitSDK", new LuaInterface.LuaCSFunction(InitSDK));
		L.RegFunction("GetSystemInfoSync", new LuaInterface.LuaCSFunction(GetSystemInfoSync));
		L.RegFunction("GetSafeArea", new LuaInterface.LuaCSFunction(GetSafeArea));
		L.RegFunction("GetAccountInfoSync", new LuaInterface.LuaCSFunction(GetAccountInfoSync));
		L.RegFunction("GetAppBaseInfo", new LuaInterface.LuaCSFunction(GetAppBaseInfo));
		L.RegFunction("GetDeviceInfo", new LuaInterface.LuaCSFunction(GetDeviceInfo));
		L.RegFunction("GetLaunchOptionsSync", new LuaInterface.LuaCSFunction(GetLaunchOptionsSync));
		L.RegFunction("GetLaunchOptions", new LuaInterface.LuaCSFunction(GetLaunchOptions));
		L.RegFunction("GetRuntimeInfo", new LuaInterface.LuaCSFunction(GetRuntimeInfo));
		L.RegFunction("RestartMiniProgram", new LuaInterface.LuaCSFunction(RestartMiniProgram));
		L.RegFunction("ExitMiniProgram", new LuaInterface.LuaCSFunction(ExitMiniProgram));
		L.RegFunction("NavigateToMiniProgram", new LuaInterface.LuaCSFunction(NavigateToMiniProgram));
		L.RegFunction("OpenURL", new LuaInterface.LuaCSFunction(OpenURL));
		L.RegFunction("SetEnableDebug", new LuaInterface.LuaCSFunction(SetEnableDebug));
		L.RegFunction("SetDataCDN", new LuaInterface.LuaCSFunction(SetDataCDN));
		L.RegFunction("SetKeepScreenOn", new LuaInterface.LuaCSFunction(SetKeepScreenOn));
		L.RegFunction("OnDeviceOrientationChange", new LuaInterface.LuaCSFunction(OnDeviceOrientationChange));
		L.RegFunction("OnMemoryWarning", new LuaInterface.LuaCSFunction(OnMemoryWarning));
		L.RegFunction("OnWheel", new LuaInterface.LuaCSFunction(OnWheel));
		L.RegFunction("OnKeyDown", new LuaInterface.LuaCSFunction(OnKeyDown));
		L.RegFunction("OnKeyUp", new LuaInterface.LuaCSFunction(OnKeyUp));
		L.RegFunction("OnShow", new LuaInterface.LuaCSFunction(OnShow));
		L.RegFunction("OnHide", new LuaInterface.LuaCSFunction(OnHide));
		L.RegFunction("CreateShortcut", new LuaInterface.LuaCSFunction(CreateShortcut));
		L.RegFunction("IsShortcutExist", new LuaInterface.LuaCSFunction(IsShortcutExist));
		L.RegFunction("SetClipboardData", new LuaInterface.LuaCSFunction(SetClipboardData));
		L.RegFunction("GetClipboardData", new LuaInterface.LuaCSFunction(GetClipboardData));
		L.RegFunction("ReportGameStart", new LuaInterface.LuaCSFunction(ReportGameStart));
		L.RegFunction("ReportGameSceneError", new LuaInterface.LuaCSFunction(ReportGameSceneError));
		L.RegFunction("MkdirSync", new LuaInterface.LuaCSFunction(MkdirSync));
		L.RegFunction("RmdirSync", new LuaInterface.LuaCSFunction(RmdirSync));
		L.RegFunction("CopyFileSync", new LuaInterface.LuaCSFunction(CopyFileSync));
		L.RegFunction("AccessSync", new LuaInterface.LuaCSFunction(AccessSync));
		L.RegFunction("IsExists", new LuaInterface.LuaCSFunction(IsExists));
		L.RegFunction("IsFileExists", new LuaInterface.LuaCSFunction(IsFileExists));
		L.RegFunction("IsDirectoryExists", new LuaInterface.LuaCSFunction(IsDirectoryExists));
		L.RegFunction("AppendFile", new LuaInterface.LuaCSFunction(AppendFile));
		L.RegFunction("WriteFileSync", new LuaInterface.LuaCSFunction(WriteFileSync));
		L.RegFunction("WriteFileByByteArraySync", new LuaInterface.LuaCSFunction(WriteFileByByteArraySync));
		L.RegFunction("WriteFile", new LuaInterface.LuaCSFunction(WriteFile));
		L.RegFunction("ReadFileSync", new LuaInterface.LuaCSFunction(ReadFileSync));
		L.RegFunction("ReadFileToByteArraySync", new LuaInterface.LuaCSFunction(ReadFileToByteArraySync));
		L.RegFunction("ReadFile", new LuaInterface.LuaCSFunction(ReadFile));
		L.RegFunction("UnlinkSync", new LuaInterface.LuaCSFunction(UnlinkSync));
		L.RegFunction("Unlink", new LuaInterface.LuaCSFunction(Unlink));
		L.RegFunction("GetBatteryInfo", new LuaInterface.LuaCSFunction(GetBatteryInfo));
		L.RegFunction("GetNetworkType", new LuaInterface.LuaCSFunction(GetNetworkType));
		L.RegFunction("SetPreferredFramesPerSecond", new LuaInterface.LuaCSFunction(SetPreferredFramesPerSecond));
		L.RegFunction("GetDPI", new LuaInterface.LuaCSFunction(GetDPI));
		L.RegFunction("GetDPR", new LuaInterface.LuaCSFunction(GetDPR));
		L.RegFunction("GetFPS", new LuaInterface.LuaCSFunction(GetFPS));
		L.RegFunction("SetDPI", new LuaInterface.LuaCSFunction(SetDPI));
		L.RegFunction("SetDPR", new LuaInterface.LuaCSFunction(SetDPR));
		L.RegFunction("EnableAutoSetDPR", new LuaInterface.LuaCSFunction(EnableAutoSetDPR));
		L.RegFunction("GetTotalMemorySize", new LuaInterface.LuaCSFunction(GetTotalMemorySize));
		L.RegFunction("GetTotalStackSize", new LuaInterface.LuaCSFunction(GetTotalStackSize));
		L.RegFunction("GetStaticMemorySize", new LuaInterface.LuaCSFunction(GetStaticMemorySize));
		L.RegFunction("GetDynamicMemorySize", new LuaInterface.LuaCSFunction(GetDynamicMemorySize));
		L.RegFunction("GetUsedMemorySize", new LuaInterface.LuaCSFunction(GetUsedMemorySize));
		L.RegFunction("GetUnAllocatedMemorySize", new LuaInterface.LuaCSFunction(GetUnAllocatedMemorySize));
		L.RegFunction("LogUnityHeapMem", new LuaInterface.LuaCSFunction(LogUnityHeapMem));
		L.RegFunction("TriggerGC", new LuaInterface.LuaCSFunction(TriggerGC));
		L.RegFunction("GetFileCacheMode", new LuaInterface.LuaCSFunction(GetFileCacheMode));
		L.RegFunction("SetFileWriteErrorHandleFunction", new LuaInterface.LuaCSFunction(SetFileWriteErrorHandleFunction));
		L.RegFunction("SetFileCacheOption", new LuaInterface.LuaCSFunction(SetFileCacheOption));
		L.RegFunction("ClearFileCache", new LuaInterface.LuaCSFunction(ClearFileCache));
		// Bound with a getter and a null setter, so Lua can read USER_DATA_PATH but has no setter
		// through which to assign it.
		L.RegVar("USER_DATA_PATH", new LuaInterface.LuaCSFunction(get_USER_DATA_PATH), null);
		// Closes the WXInterface table opened by BeginStaticLibs. Registrations placed after this
		// line would not go into that table.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under
	/// ahead-of-time compilation. Every wrapper below carries it for the same reason, and a new
	/// wrapper needs it too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitSetting(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required. It must be a Lua table, which is passed on as a
			// LuaTable reference and not copied into C# values.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WXInterface.InitSetting(LuaInterface.ToLua.CheckLuaTable(L, 1));
			// The return value is the number of results pushed for Lua. 0 means the Lua call
			// yields nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception from the checks above or from WXInterface ends up here and is turned
			// into a Lua error, so the Lua caller sees a normal error and no .NET exception
			// crosses the native boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetNoAutoDownloadData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single argument must convert to a string array. Conversion finishes before
			// WXInterface is called, so a bad argument stops the call before anything is set.
			WXInterface.SetNoAutoDownloadData(LuaInterface.ToLua.CheckStringArray(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCheckLoadGroupVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Needs a Lua boolean; the checked value is forwarded unchanged.
			WXInterface.SetCheckLoadGroupVersion(LuaInterface.LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScreenOrientation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua number is cast to int, which truncates toward zero: 1.9 becomes 1 and -1.9
			// becomes -1. Callers should pass whole numbers.
			WXInterface.SetScreenOrientation((int)LuaInterface.LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitSDK(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua function is wrapped as an Action<int> delegate. This lets WXInterface call
			// back into Lua with an integer later, after this wrapper has already returned 0.
			WXInterface.InitSDK((System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSystemInfoSync(System.IntPtr L)
	{
		try
		{
			// Zero arguments are allowed. The string from WXInterface is pushed as the only
			// result, which is why the wrapper returns 1.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = WXInterface.GetSystemInfoSync();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSafeArea(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same no-argument pattern: one string result pushed, return 1.
			string o = WXInterface.GetSafeArea();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAccountInfoSync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same no-argument pattern: one string result pushed, return 1.
			string o = WXInterface.GetAccountInfoSync();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAppBaseInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same no-argument pattern: one string result pushed, return 1.
			string o = WXInterface.GetAppBaseInfo();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDeviceInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same no-argument pattern: one string result pushed, return 1.
			string o = WXInterface.GetDeviceInfo();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLaunchOptionsSync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Synchronous counterpart of GetLaunchOptions: the string comes back directly as the
			// single Lua result.
			string o = WXInterface.GetLaunchOptionsSync();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLaunchOptions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike GetLaunchOptionsSync, nothing is pushed here. Any data reaches Lua only
			// through the function passed as the sole argument, and only when WXInterface calls
			// it.
			WXInterface.GetLaunchOptions(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRuntimeInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = WXInterface.GetRuntimeInfo();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RestartMiniProgram(System.IntPtr L)
	{
		try
		{
			// Three arguments in fixed order: the url string, then the success callback, then the
			// fail callback. All three are checked before WXInterface runs, so a wrong type causes
			// no partial call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string url = LuaInterface.ToLua.CheckString(L, 1);
			LuaInterface.LuaFunction success = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			WXInterface.RestartMiniProgram(url, success, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ExitMiniProgram(System.IntPtr L)
	{
		try
		{
			// Two arguments: success callback first, fail callback second. Swapping them in Lua
			// swaps which one runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaInterface.LuaFunction success = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			WXInterface.ExitMiniProgram(success, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int NavigateToMiniProgram(System.IntPtr L)
	{
		try
		{
			// Four arguments: three strings, then a fail callback. extraData crosses as a plain
			// string, and no success callback is taken by this binding.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string appId = LuaInterface.ToLua.CheckString(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 2);
			string extraData = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			WXInterface.NavigateToMiniProgram(appId, path, extraData, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenURL(System.IntPtr L)
	{
		try
		{
			// A url string and a fail callback. No success callback is taken.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string url = LuaInterface.ToLua.CheckString(L, 1);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			WXInterface.OpenURL(url, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEnableDebug(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// One boolean, forwarded as is.
			WXInterface.SetEnableDebug(LuaInterface.LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDataCDN(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// One string argument. A Lua number in this slot is checked by CheckString rather than
			// rejected up front by an explicit type test here.
			WXInterface.SetDataCDN(LuaInterface.ToLua.CheckString(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetKeepScreenOn(System.IntPtr L)
	{
		try
		{
			// The boolean comes first, followed by success and fail callbacks in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			bool keepScreenOn = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			LuaInterface.LuaFunction success = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			WXInterface.SetKeepScreenOn(keepScreenOn, success, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnDeviceOrientationChange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Hands the Lua function to WXInterface.OnDeviceOrientationChange. When and how often
			// it runs depends on that method, not on this wrapper.
			WXInterface.OnDeviceOrientationChange(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnMemoryWarning(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnMemoryWarning(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnWheel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnWheel(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnKeyDown(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnKeyDown(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnKeyUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnKeyUp(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnShow(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnHide(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same single-callback pattern: the function is passed on and nothing is returned to
			// Lua.
			WXInterface.OnHide(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateShortcut(System.IntPtr L)
	{
		try
		{
			// A boolean then a fail callback. No success callback is accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			bool addToDesktop = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			WXInterface.CreateShortcut(addToDesktop, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsShortcutExist(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The answer is not returned here; it can reach Lua only through the callback, if
			// WXInterface calls it.
			WXInterface.IsShortcutExist(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetClipboardData(System.IntPtr L)
	{
		try
		{
			// The data string, then success and fail callbacks, all checked before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string data = LuaInterface.ToLua.CheckString(L, 1);
			LuaInterface.LuaFunction success = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			WXInterface.SetClipboardData(data, success, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClipboardData(System.IntPtr L)
	{
		try
		{
			// The clipboard contents are not pushed as a result. Lua gets them only through the
			// success callback if WXInterface invokes it.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaInterface.LuaFunction success = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			LuaInterface.LuaFunction fail = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			WXInterface.GetClipboardData(success, fail);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReportGameStart(System.IntPtr L)
	{
		try
		{
			// No arguments; passing any causes a Lua error before the report is made.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			WXInterface.ReportGameStart();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReportGameSceneError(System.IntPtr L)
	{
		try
		{
			// Four arguments. The first two numbers are truncated to int, so a scene level of 3.7
			// is reported as 3. The last two must be strings.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			int sceneID = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int sceneLevel = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string errCode = LuaInterface.ToLua.CheckString(L, 3);
			string errMsg = LuaInterface.ToLua.CheckString(L, 4);
			WXInterface.ReportGameSceneError(sceneID, sceneLevel, errCode, errMsg);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int MkdirSync(System.IntPtr L)
	{
		try
		{
			// Path string and recursive flag. The string WXInterface returns is pushed as the
			// single result, and its content is defined by WXInterface.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string dirPath = LuaInterface.ToLua.CheckString(L, 1);
			bool recursive = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			string lua_ret_ = WXInterface.MkdirSync(dirPath, recursive);
			LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RmdirSync(System.IntPtr L)
	{
		try
		{
			// Same shape as MkdirSync: a path and a recursive flag in, one string result out.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string dirPath = LuaInterface.ToLua.CheckString(L, 1);
			bool recursive = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			string lua_ret_ = WXInterface.RmdirSync(dirPath, recursive);
			LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyFileSync(System.IntPtr L)
	{
		try
		{
			// Source path first, destination second. Reversing them in Lua copies in the wrong
			// direction.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string srcPath = LuaInterface.ToLua.CheckString(L, 1);
			string descPath = LuaInterface.ToLua.CheckString(L, 2);
			string lua_ret_ = WXInterface.CopyFileSync(srcPath, descPath);
			LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AccessSync(System.IntPtr L)
	{
		try
		{
			// One path in, one string result out.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			string lua_ret_ = WXInterface.AccessSync(path);
			LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsExists(System.IntPtr L)
	{
		try
		{
			// One path in, one Lua boolean out.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			bool lua_ret_ = WXInterface.IsExists(path);
			LuaInterface.LuaDLL.lua_pushboolean(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsFileExists(System.IntPtr L)
	{
		try
		{
			// One path in, one Lua boolean out.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			bool lua_ret_ = WXInterface.IsFileExists(path);
			LuaInterface.LuaDLL.lua_pushboolean(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsDirectoryExists(System.IntPtr L)
	{
		try
		{
			// One path in, one Lua boolean out.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			bool lua_ret_ = WXInterface.IsDirectoryExists(path);
			LuaInterface.LuaDLL.lua_pushboolean(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AppendFile(System.IntPtr L)
	{
		try
		{
			// The stack height picks the overload. 3 arguments use the default "utf-8" encoding, 4
			// read the encoding from slot 4, and any other count raises a Lua error naming this
			// method.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string srcText = LuaInterface.ToLua.CheckString(L, 2);
				bool flush = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// The encoding argument is fixed to "utf-8" for the three-argument form.
				WXInterface.AppendFile(
					filePath,
					srcText,
					flush,
					"utf-8"
				);
				return 0;
			}
			else if (count == 4)
			{
				// Same as the three-argument form, except that slot 4 must be a string and
				// replaces the default encoding.
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string srcText = LuaInterface.ToLua.CheckString(L, 2);
				bool flush = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				string encoding = LuaInterface.ToLua.CheckString(L, 4);
				WXInterface.AppendFile(
					filePath,
					srcText,
					flush,
					encoding
				);
				return 0;
			}
			else
			{
				// luaL_throw raises a Lua error; the value returned only satisfies the int
				// signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.AppendFile");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteFileSync(System.IntPtr L)
	{
		try
		{
			// Two arguments use "utf-8"; three take the encoding from slot 3. Other counts raise a
			// Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string text = LuaInterface.ToLua.CheckString(L, 2);
				// The default encoding is supplied here; the returned string is pushed as the
				// single result.
				string lua_ret_ = WXInterface.WriteFileSync(
					filePath,
					text,
					"utf-8"
				);
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else if (count == 3)
			{
				// The explicit encoding comes last, after the text.
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string text = LuaInterface.ToLua.CheckString(L, 2);
				string encoding = LuaInterface.ToLua.CheckString(L, 3);
				string lua_ret_ = WXInterface.WriteFileSync(
					filePath,
					text,
					encoding
				);
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else
			{
				// Reached for zero, one or four or more arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.WriteFileSync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteFileByByteArraySync(System.IntPtr L)
	{
		try
		{
			// Two arguments use "utf-8"; three take the encoding from slot 3. Slot 2 must be a
			// byte buffer, not an ordinary Lua table.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				// CheckByteBuffer converts the Lua value to byte[] before the call. The encoding
				// is still passed even though the data is bytes.
				byte[] buffer = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				string lua_ret_ = WXInterface.WriteFileByByteArraySync(
					filePath,
					buffer,
					"utf-8"
				);
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else if (count == 3)
			{
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				// The three-argument form differs from the two-argument form only in the encoding
				// taken from slot 3.
				byte[] buffer = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				string encoding = LuaInterface.ToLua.CheckString(L, 3);
				string lua_ret_ = WXInterface.WriteFileByByteArraySync(
					filePath,
					buffer,
					encoding
				);
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else
			{
				// Any count other than 2 or 3 ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.WriteFileByByteArraySync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteFile(System.IntPtr L)
	{
		try
		{
			// Three arguments use "utf-8"; four take the encoding from slot 4. The callback sits
			// in slot 3, before the encoding, so the encoding is the last Lua argument.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string text = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction complete = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				// No result is pushed. Completion is reported only through the complete callback.
				WXInterface.WriteFile(
					filePath,
					text,
					complete,
					"utf-8"
				);
				return 0;
			}
			else if (count == 4)
			{
				// Slot order is path, text, callback, encoding, which differs from the
				// WriteFileSync order where the encoding follows the text directly.
				string filePath = LuaInterface.ToLua.CheckString(L, 1);
				string text = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction complete = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				string encoding = LuaInterface.ToLua.CheckString(L, 4);
				WXInterface.WriteFile(
					filePath,
					text,
					complete,
					encoding
				);
				return 0;
			}
			else
			{
				// Any other argument count raises a Lua error naming WriteFile.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.WriteFile");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadFileSync(System.IntPtr L)
	{
		try
		{
			// One argument reads with "utf-8"; two take the encoding from slot 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string path = LuaInterface.ToLua.CheckString(L, 1);
				// The file contents come back as a string and are pushed as the single result.
				string lua_ret_ = WXInterface.ReadFileSync(path, "utf-8");
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else if (count == 2)
			{
				// The explicit encoding overrides the default; the rest matches the one-argument
				// form.
				string path = LuaInterface.ToLua.CheckString(L, 1);
				string encoding = LuaInterface.ToLua.CheckString(L, 2);
				string lua_ret_ = WXInterface.ReadFileSync(
					path,
					encoding
				);
				LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
				return 1;
			}
			else
			{
				// Zero or three or more arguments raise a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.ReadFileSync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadFileToByteArraySync(System.IntPtr L)
	{
		try
		{
			// Exactly one path; no encoding applies because the contents are returned as bytes.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			byte[] lua_ret_ = WXInterface.ReadFileToByteArraySync(path);
			// The cast to System.Array selects ToLua's array overload of Push for the byte[]
			// result.
			LuaInterface.ToLua.Push(L, (System.Array)lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadFile(System.IntPtr L)
	{
		try
		{
			// Two arguments read with "utf-8"; three take the encoding from slot 3, after the
			// callback.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string path = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.LuaFunction complete = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				// Nothing is pushed. The contents can reach Lua only through the complete
				// callback.
				WXInterface.ReadFile(
					path,
					complete,
					"utf-8"
				);
				return 0;
			}
			else if (count == 3)
			{
				// Slot order is path, callback, encoding.
				string path = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.LuaFunction complete = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				string encoding = LuaInterface.ToLua.CheckString(L, 3);
				WXInterface.ReadFile(
					path,
					complete,
					encoding
				);
				return 0;
			}
			else
			{
				// Any other argument count raises a Lua error naming ReadFile.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.ReadFile");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnlinkSync(System.IntPtr L)
	{
		try
		{
			// One path in, one string result out.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			string lua_ret_ = WXInterface.UnlinkSync(path);
			LuaInterface.LuaDLL.lua_pushstring(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Unlink(System.IntPtr L)
	{
		try
		{
			// Asynchronous form: the result reaches Lua only through the complete callback, so the
			// wrapper returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			LuaInterface.LuaFunction complete = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			WXInterface.Unlink(path, complete);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBatteryInfo(System.IntPtr L)
	{
		try
		{
			// The battery data is delivered through the callback, not pushed as a return value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WXInterface.GetBatteryInfo(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNetworkType(System.IntPtr L)
	{
		try
		{
			// The network type is delivered through the callback, not pushed as a return value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WXInterface.GetNetworkType(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPreferredFramesPerSecond(System.IntPtr L)
	{
		try
		{
			// The Lua number (a double) is narrowed to float. 30 stays exactly 30, while a value
			// like 59.94 becomes the nearest float.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WXInterface.SetPreferredFramesPerSecond((float)LuaInterface.LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDPI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The float result is widened to a double for Lua. This widening is exact, so no
			// precision is lost on the way out.
			float lua_ret_ = WXInterface.GetDPI();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDPR(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same float-to-double push as GetDPI.
			float lua_ret_ = WXInterface.GetDPR();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFPS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same float-to-double push as GetDPI.
			float lua_ret_ = WXInterface.GetFPS();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDPI(System.IntPtr L)
	{
		try
		{
			// One argument defaults isAutoSetDPR to true; two take the flag from slot 2. For
			// example, SetDPI(160) in Lua is the same as SetDPI(160, true).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The default of true is applied only in this branch. Callers who want the DPR
				// left alone must pass false explicitly.
				WXInterface.SetDPI((float)LuaInterface.LuaDLL.luaL_checknumber(L, 1), true);
				return 0;
			}
			else if (count == 2)
			{
				float dpi = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				bool isAutoSetDPR = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				WXInterface.SetDPI(
					dpi,
					isAutoSetDPR
				);
				return 0;
			}
			else
			{
				// Zero or three or more arguments raise a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.SetDPI");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDPR(System.IntPtr L)
	{
		try
		{
			// Mirror of SetDPI: one argument defaults isAutoSetDPI to true, and two take the flag
			// from slot 2. SetDPR(2) equals SetDPR(2, true).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Here too the default is true, so a one-argument call also lets WXInterface
				// adjust DPI.
				WXInterface.SetDPR((float)LuaInterface.LuaDLL.luaL_checknumber(L, 1), true);
				return 0;
			}
			else if (count == 2)
			{
				float dpr = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				bool isAutoSetDPI = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				WXInterface.SetDPR(
					dpr,
					isAutoSetDPI
				);
				return 0;
			}
			else
			{
				// Zero or three or more arguments raise a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.SetDPR");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableAutoSetDPR(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// One boolean, forwarded unchanged.
			WXInterface.EnableAutoSetDPR(LuaInterface.LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTotalMemorySize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// A uint becomes a Lua double, which holds every uint exactly, so even 4294967295
			// arrives unchanged.
			uint lua_ret_ = WXInterface.GetTotalMemorySize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTotalStackSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same uint-to-number push as GetTotalMemorySize.
			uint lua_ret_ = WXInterface.GetTotalStackSize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetStaticMemorySize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same uint-to-number push as GetTotalMemorySize.
			uint lua_ret_ = WXInterface.GetStaticMemorySize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDynamicMemorySize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same uint-to-number push as GetTotalMemorySize.
			uint lua_ret_ = WXInterface.GetDynamicMemorySize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUsedMemorySize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same uint-to-number push as GetTotalMemorySize.
			uint lua_ret_ = WXInterface.GetUsedMemorySize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnAllocatedMemorySize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Same uint-to-number push as GetTotalMemorySize.
			uint lua_ret_ = WXInterface.GetUnAllocatedMemorySize();
			LuaInterface.LuaDLL.lua_pushnumber(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LogUnityHeapMem(System.IntPtr L)
	{
		try
		{
			// No arguments and no result.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			WXInterface.LogUnityHeapMem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TriggerGC(System.IntPtr L)
	{
		try
		{
			// No arguments and no result.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			WXInterface.TriggerGC();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFileCacheMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// An int result, pushed with lua_pushinteger rather than lua_pushnumber.
			int lua_ret_ = WXInterface.GetFileCacheMode();
			LuaInterface.LuaDLL.lua_pushinteger(L, lua_ret_);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFileWriteErrorHandleFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Hands the Lua function to WXInterface; when it is invoked is up to that method.
			WXInterface.SetFileWriteErrorHandleFunction(LuaInterface.ToLua.CheckLuaFunction(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFileCacheOption(System.IntPtr L)
	{
		try
		{
			// Three to five arguments are accepted. Missing trailing ones default to
			// deleteAllIfOutOfRange false and interval 0. For example, (100, 80, {"a"}) is passed
			// on as (100, 80, ["a"], false, 0).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Both thresholds are truncated to int, so 99.9 becomes 99.
				int maxStoreThresold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int lowStoreThreshold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string[] excludePaths = LuaInterface.ToLua.CheckStringArray(L, 3);
				WXInterface.SetFileCacheOption(
					maxStoreThresold,
					lowStoreThreshold,
					excludePaths,
					false,
					0
				);
				return 0;
			}
			else if (count == 4)
			{
				int maxStoreThresold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int lowStoreThreshold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string[] excludePaths = LuaInterface.ToLua.CheckStringArray(L, 3);
				// The four-argument form sets the flag but still passes an interval of 0.
				bool deleteAllIfOutOfRange = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				WXInterface.SetFileCacheOption(
					maxStoreThresold,
					lowStoreThreshold,
					excludePaths,
					deleteAllIfOutOfRange,
					0
				);
				return 0;
			}
			else if (count == 5)
			{
				int maxStoreThresold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int lowStoreThreshold = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string[] excludePaths = LuaInterface.ToLua.CheckStringArray(L, 3);
				bool deleteAllIfOutOfRange = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				// Only the five-argument form supplies a non-default interval, truncated to int
				// like the thresholds.
				int interval = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				WXInterface.SetFileCacheOption(
					maxStoreThresold,
					lowStoreThreshold,
					excludePaths,
					deleteAllIfOutOfRange,
					interval
				);
				return 0;
			}
			else
			{
				// Fewer than three or more than five arguments raise a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXInterface.SetFileCacheOption");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearFileCache(System.IntPtr L)
	{
		try
		{
			// A path and a mode number, truncated to int before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			int mode = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			WXInterface.ClearFileCache(path, mode);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_USER_DATA_PATH(System.IntPtr L)
	{
		try
		{
			// The getter takes no argument check and reads WXInterface.USER_DATA_PATH at each
			// access, pushing it as one string result.
			LuaInterface.LuaDLL.lua_pushstring(L, WXInterface.USER_DATA_PATH);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
