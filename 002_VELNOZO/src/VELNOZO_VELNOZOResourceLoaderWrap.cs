// Generated from the built assembly in ToLua's wrap form: binds VELNOZO.VELNOZOResourceLoader with its base, UnityEngine.MonoBehaviour.
public class VELNOZO_VELNOZOResourceLoaderWrap
{
	/// <summary>
	/// Must run once on the Lua state before scripts use the type. BeginClass opens the binding
	/// with MonoBehaviour as its base, so members not registered here resolve through the base
	/// binding, and EndClass closes it after every Reg call.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(VELNOZO.VELNOZOResourceLoader), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes spriteLoader read-only from Lua.
		L.RegVar("spriteLoader", new LuaInterface.LuaCSFunction(get_spriteLoader), null);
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
			// Unity's overloaded == makes a destroyed object compare equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_spriteLoader(System.IntPtr L)
	{
		// Declared before the try so the catch can pass it to toluaL_exception; a nil self leaves
		// it null, the cast still succeeds, and obj.spriteLoader then throws.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOResourceLoader obj = (VELNOZO.VELNOZOResourceLoader)o;
			AssetBundleSystem.Loader.AssetMultiSpriteRefLoader ret = obj.spriteLoader;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteLoader on a nil value");
		}
	}
}
