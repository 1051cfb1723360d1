/// <summary>
/// Exposes FightUnit.FightStage to Lua as a class derived from
/// AssetBundleSystem.AssetRefHolderMono, so scripts can call six of its instance methods and use ==
/// and tostring on it. Register is called with the LuaState while the bindings are being set up.
/// Each bound function checks the Lua stack size, reads the instance from slot 1 and typed
/// arguments from the following slots, forwards them to the C# method, and returns how many values
/// it pushed back. Any exception is turned into a Lua error by toluaL_exception instead of passing
/// into native code.
/// </summary>
public class FightUnit_FightStageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming the base type lets members registered for AssetRefHolderMono be found on
		// FightStage values from Lua.
		L.BeginClass(typeof(FightUnit.FightStage), typeof(AssetBundleSystem.AssetRefHolderMono));
		L.RegFunction("Load", Load);
		L.RegFunction("SetState", SetState);
		L.RegFunction("FadeToSceneColor", FadeToSceneColor);
		L.RegFunction("SetDotLight", SetDotLight);
		L.RegFunction("SetBlackMask", SetBlackMask);
		L.RegFunction("Reset", Reset);
		// Lua == between two of these values uses UnityEngine.Object's == operator rather than
		// plain reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Load(System.IntPtr L)
	{
		try
		{
			// Five slots means the instance plus four arguments; calling with colon syntax from
			// Lua supplies the instance as slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Lua numbers arrive as doubles, and the cast narrows them to float.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The Lua value in slot 5 is converted to an Action<string> before Load receives it.
			System.Action<System.String> arg3 = (System.Action<System.String>)LuaInterface.ToLua.CheckDelegate<System.Action<System.String>>(L, 5);
			obj.Load(arg0, arg1, arg2, arg3);
			// Zero results means the Lua call returns nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			// The cast truncates toward zero, so a Lua value of 2.9 becomes state 2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FadeToSceneColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.FadeToSceneColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDotLight(System.IntPtr L)
	{
		try
		{
			// Ten slots: the instance, a float, two vectors, two floats and four colors, in that
			// order.
			LuaInterface.ToLua.CheckArgsCount(L, 10);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			UnityEngine.Color arg5 = LuaInterface.ToLua.ToColor(L, 7);
			UnityEngine.Color arg6 = LuaInterface.ToLua.ToColor(L, 8);
			UnityEngine.Color arg7 = LuaInterface.ToLua.ToColor(L, 9);
			UnityEngine.Color arg8 = LuaInterface.ToLua.ToColor(L, 10);
			obj.SetDotLight(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBlackMask(System.IntPtr L)
	{
		try
		{
			// Eight slots: the same layout as SetDotLight up to the floats, followed by two colors
			// instead of four.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			UnityEngine.Color arg5 = LuaInterface.ToLua.ToColor(L, 7);
			UnityEngine.Color arg6 = LuaInterface.ToLua.ToColor(L, 8);
			obj.SetBlackMask(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FightUnit.FightStage obj = (FightUnit.FightStage)LuaInterface.ToLua.CheckObject<FightUnit.FightStage>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Reset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are read with ToObject and cast to UnityEngine.Object, so the
			// comparison does not depend on either side being a FightStage.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			System.Boolean o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One result: the boolean pushed just above.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
