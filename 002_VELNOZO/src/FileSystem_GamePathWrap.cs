/// <summary>
/// Publishes FileSystem.GamePath's static path strings to Lua as a table named GamePath. Each entry
/// is read through a getter that pushes the current C# value as a Lua string, so every read sees
/// the latest value of the static field. Only packagePath has a setter, which writes the string
/// from Lua back into FileSystem.GamePath; every other entry is registered with no setter.
/// Exceptions from any accessor are raised in Lua via toluaL_exception.
/// </summary>
public class FileSystem_GamePathWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs builds a plain table rather than a class, so scripts read entries as
		// GamePath.name without any instance.
		L.BeginStaticLibs("GamePath");
		// This is the only entry registered with a setter.
		L.RegVar("packagePath", get_packagePath, set_packagePath);
		// A null setter registers this entry as read-only from Lua.
		L.RegVar("writablePath", get_writablePath, null);
		L.RegVar("writableAssetUrl", get_writableAssetUrl, null);
		L.RegVar("writableAssetBundlePath", get_writableAssetBundlePath, null);
		L.RegVar("streamingAssetsPath", get_streamingAssetsPath, null);
		L.RegVar("streamingAssetsUrl", get_streamingAssetsUrl, null);
		L.RegVar("streamingAssetsAssetBundleUrl", get_streamingAssetsAssetBundleUrl, null);
		L.RegVar("streamingAssetsAssetBundlePath", get_streamingAssetsAssetBundlePath, null);
		L.RegVar("logPath", get_logPath, null);
		L.RegVar("cachePath", get_cachePath, null);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_packagePath(System.IntPtr L)
	{
		try
		{
			// Getters do no argument checks; they only push the current value of the static field.
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.packagePath);
			// One result: the string just pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_writablePath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.writablePath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_writableAssetUrl(System.IntPtr L)
	{
		try
		{
			// Same getter pattern; the value is read from the static field on every access rather
			// than cached here.
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.writableAssetUrl);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_writableAssetBundlePath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.writableAssetBundlePath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_streamingAssetsPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.streamingAssetsPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_streamingAssetsUrl(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.streamingAssetsUrl);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_streamingAssetsAssetBundleUrl(System.IntPtr L)
	{
		try
		{
			// Same getter pattern as the entries above, pushing the static value as a string.
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.streamingAssetsAssetBundleUrl);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_streamingAssetsAssetBundlePath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.streamingAssetsAssetBundlePath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_logPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.logPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cachePath(System.IntPtr L)
	{
		try
		{
			// Same getter pattern, pushing the current cachePath as a string.
			LuaInterface.LuaDLL.lua_pushstring(L, FileSystem.GamePath.cachePath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_packagePath(System.IntPtr L)
	{
		try
		{
			// The new value is read from slot 2 of the stack; if CheckString rejects it, the
			// exception is raised as a Lua error and packagePath keeps its old value.
			FileSystem.GamePath.packagePath = LuaInterface.ToLua.CheckString(L, 2);
			// An assignment returns no values to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
