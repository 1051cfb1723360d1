/// <summary>
/// Exposes a static Lua table named ScreenShotHelper whose one function, CaptureScreenshot, takes a
/// single Lua function and forwards it to Helpers.ScreenShotHelper.CaptureScreenshot.
/// </summary>
public class Helpers_ScreenShotHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("ScreenShotHelper");
		L.RegFunction("CaptureScreenshot", new LuaInterface.LuaCSFunction(CaptureScreenshot));
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CaptureScreenshot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua function at stack index 1 is wrapped as an Action of a bool and a string for
			// the C# side to call.
			System.Action<bool,string> arg0 = (System.Action<bool,string>)LuaInterface.ToLua.CheckDelegate<System.Action<bool,string>>(L, 1);
			Helpers.ScreenShotHelper.CaptureScreenshot(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
