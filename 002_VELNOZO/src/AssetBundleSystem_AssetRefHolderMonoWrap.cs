// Generated from the built assembly in ToLua's wrap form: binds AssetBundleSystem.AssetRefHolderMono with its base, UnityEngine.MonoBehaviour.
public class AssetBundleSystem_AssetRefHolderMonoWrap
{
	/// <summary>
	/// Every Reg call must sit between BeginClass and EndClass. This one binds __eq, __tostring and
	/// an assetRef property, using the getter and setter below.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetBundleSystem.AssetRefHolderMono), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("assetRef", new LuaInterface.LuaCSFunction(get_assetRef), new LuaInterface.LuaCSFunction(set_assetRef));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Both values are cast to UnityEngine.Object, so Unity's overloaded == applies, under
			// which a destroyed object compares equal to null.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// The return value is the count of results pushed for Lua, here the one boolean.
			return 1;
		}
		catch (System.Exception e)
		{
			// Exceptions go back to Lua as errors through toluaL_exception rather than leaving the
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetRef(System.IntPtr L)
	{
		object o = null;

		try
		{
			// When the Lua value is nil, o stays null and reading obj.assetRef throws; the catch
			// then passes o along with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetBundleSystem.AssetRefHolderMono obj = (AssetBundleSystem.AssetRefHolderMono)o;
			AssetBundleSystem.IAssetRef ret = obj.assetRef;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetRef on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_assetRef(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetBundleSystem.AssetRefHolderMono obj = (AssetBundleSystem.AssetRefHolderMono)o;
			// CheckObject requires the second value to be an IAssetRef before it is assigned; the
			// setter then returns 0 because it pushes nothing.
			AssetBundleSystem.IAssetRef arg0 = (AssetBundleSystem.IAssetRef)LuaInterface.ToLua.CheckObject<AssetBundleSystem.IAssetRef>(L, 2);
			obj.assetRef = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetRef on a nil value");
		}
	}
}
