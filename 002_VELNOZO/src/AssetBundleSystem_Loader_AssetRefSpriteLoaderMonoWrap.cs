// Generated from the built assembly in ToLua's wrap form: binds AssetBundleSystem.Loader.AssetRefSpriteLoaderMono with its base, AssetBundleSystem.AssetRefHolderMono.
public class AssetBundleSystem_Loader_AssetRefSpriteLoaderMonoWrap
{
	/// <summary>
	/// Naming AssetRefHolderMono as the base ties this class to that type's registration, so
	/// members bound there, such as assetRef, are not repeated here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetBundleSystem.Loader.AssetRefSpriteLoaderMono), typeof(AssetBundleSystem.AssetRefHolderMono));
		L.RegFunction("LoadIconAsset", new LuaInterface.LuaCSFunction(LoadIconAsset));
		L.RegFunction("CancelLoaded", new LuaInterface.LuaCSFunction(CancelLoaded));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadIconAsset(System.IntPtr L)
	{
		try
		{
			// The C# overload is chosen by how many values Lua passed, counting the object itself.
			// For example, loader:LoadIconAsset(name, true) arrives as 3 values and calls the
			// overload taking a string and one bool.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				AssetBundleSystem.Loader.AssetRefSpriteLoaderMono obj = (AssetBundleSystem.Loader.AssetRefSpriteLoaderMono)LuaInterface.ToLua.CheckObject<AssetBundleSystem.Loader.AssetRefSpriteLoaderMono>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.LoadIconAsset(arg0);
				return 0;
			}
			else if (count == 3)
			{
				AssetBundleSystem.Loader.AssetRefSpriteLoaderMono obj = (AssetBundleSystem.Loader.AssetRefSpriteLoaderMono)LuaInterface.ToLua.CheckObject<AssetBundleSystem.Loader.AssetRefSpriteLoaderMono>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checkboolean raises a Lua error for a value that is not a boolean, so nil
				// here is not read as false.
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.LoadIconAsset(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				AssetBundleSystem.Loader.AssetRefSpriteLoaderMono obj = (AssetBundleSystem.Loader.AssetRefSpriteLoaderMono)LuaInterface.ToLua.CheckObject<AssetBundleSystem.Loader.AssetRefSpriteLoaderMono>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadIconAsset(arg0, arg1, arg2);
				return 0;
			}
			// Any other count, such as 1 or 5, raises a Lua error that names the method, and no
			// overload is called.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundleSystem.Loader.AssetRefSpriteLoaderMono.LoadIconAsset");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelLoaded(System.IntPtr L)
	{
		try
		{
			// CancelLoaded takes only the object, so exactly one value must be on the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetBundleSystem.Loader.AssetRefSpriteLoaderMono obj = (AssetBundleSystem.Loader.AssetRefSpriteLoaderMono)LuaInterface.ToLua.CheckObject<AssetBundleSystem.Loader.AssetRefSpriteLoaderMono>(L, 1);
			obj.CancelLoaded();
			// Returns 0 because nothing is pushed back.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// As in the base class's binding, the two values are compared as UnityEngine.Object
			// with Unity's ==.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
