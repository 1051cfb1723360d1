/// <summary>
/// Gives Lua a static ApplicationInterface table whose single function, SetEventHandleTable,
/// requires exactly one string and passes it on to
/// Framework.ApplicationInterface.SetEventHandleTable.
/// </summary>
public class Framework_ApplicationInterfaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("ApplicationInterface");
		L.RegFunction("SetEventHandleTable", SetEventHandleTable);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEventHandleTable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Framework.ApplicationInterface.SetEventHandleTable(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
