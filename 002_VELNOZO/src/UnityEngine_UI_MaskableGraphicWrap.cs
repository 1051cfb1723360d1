// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.UI.MaskableGraphic with its base, UnityEngine.UI.Graphic.
public class UnityEngine_UI_MaskableGraphicWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers MaskableGraphic over Graphic with only __eq and __tostring. All Graphic
		// methods and properties reach it through the Graphic binding.
		L.BeginClass(typeof(UnityEngine.UI.MaskableGraphic), typeof(UnityEngine.UI.Graphic));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Pushes one boolean. Two Lua references to the same component compare true.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Exceptions from the cast on either operand become a Lua error here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
