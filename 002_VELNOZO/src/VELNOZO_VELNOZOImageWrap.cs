/// <summary>
/// Binds VELNOZOImage for Lua, with AssetRefSpriteLoaderMono as the Lua base class so inherited
/// members resolve through it.
/// </summary>
public class VELNOZO_VELNOZOImageWrap
{
	/// <summary>
	/// Runs once per Lua state: BeginClass opens the class table, the RegFunction and RegVar calls
	/// fill it, and EndClass must come last to close it. Each RegVar pairs a getter and setter
	/// under one Lua field name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(VELNOZO.VELNOZOImage), typeof(AssetBundleSystem.Loader.AssetRefSpriteLoaderMono), null);
		L.RegFunction("SetIcon", SetIcon);
		L.RegFunction("EnableShaderEffect", EnableShaderEffect);
		L.RegFunction("SetSprite", SetSprite);
		L.RegFunction("SetMatTexture", SetMatTexture);
		L.RegFunction("SetMatVector", SetMatVector);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each field read from Lua calls the get_ wrapper and each assignment calls the set_
		// wrapper, so these names must match the C# members exactly.
		L.RegVar("tt", get_tt, set_tt);
		L.RegVar("fadeTime", get_fadeTime, set_fadeTime);
		L.RegVar("fadeColor", get_fadeColor, set_fadeColor);
		L.RegVar("fadeAlpha", get_fadeAlpha, set_fadeAlpha);
		L.RegVar("waitForDownload", get_waitForDownload, set_waitForDownload);
		L.RegVar("m_UIEffectBase", get_m_UIEffectBase, set_m_UIEffectBase);
		L.EndClass();
	}

	/// <summary>
	/// Slot 1 holds the image itself (the colon-call receiver) and slot 2 the name; returning 0
	/// tells Lua that nothing was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetIcon(System.IntPtr L)
	{
		try
		{
			// Any call without exactly the receiver and one argument raises a Lua error before the
			// object is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 1);
			string short_name = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetIcon(short_name);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableShaderEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 1);
			// luaL_checkboolean raises a Lua error unless slot 2 is a boolean.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableShaderEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSprite(System.IntPtr L)
	{
		try
		{
			// Three slots: the receiver and two strings passed straight through in order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetSprite(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMatTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckObject raises a Lua error when slot 3 is not a Texture, so SetMatTexture never
			// sees a wrong type.
			UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject<UnityEngine.Texture>(L, 3);
			obj.SetMatTexture(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMatVector(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// ToVector4 reads slot 3 as a Vector4 value copied into C#, so later changes to the
			// Lua value do not reach the material.
			UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
			obj.SetMatVector(arg0, arg1);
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// No count check on the type, so mixing a VELNOZOImage with any other Unity object just
			// yields false.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == compares object identity and treats destroyed objects as null, so two
			// handles to the same image give true.
			bool b = lhs == o;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tt(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the possibly null receiver to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast throws when slot 1 holds some other type, and the obj.tt read throws when
			// it is nil; both end in the catch.
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			UnityEngine.Texture2D ret = obj.tt;
			// Texture2D is sealed, so PushSealed can push it under its exact type without a
			// runtime type lookup.
			LuaInterface.ToLua.PushSealed<UnityEngine.Texture2D>(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Turns the C# exception into a Lua error; o lets the nil-receiver case read as an
			// index-on-nil message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index tt on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fadeTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			System.Single ret = obj.fadeTime;
			// fadeTime is a float and is pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fadeColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			UnityEngine.Color ret = obj.fadeColor;
			// Color is a value type, so Lua receives a copy; editing it in Lua does not change
			// fadeColor until it is assigned back.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fadeAlpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			System.Boolean ret = obj.fadeAlpha;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeAlpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_waitForDownload(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			System.Boolean ret = obj.waitForDownload;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index waitForDownload on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_UIEffectBase(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			Coffee.UIExtensions.UIEffectBase ret = obj.m_UIEffectBase;
			// The cast selects the UnityEngine.Object push overload, which keeps Unity's null
			// semantics for a missing or destroyed component.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index m_UIEffectBase on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tt(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// The non-generic CheckObject validates slot 2 against Texture2D and raises a Lua
			// error on a mismatch.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.tt = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index tt on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// luaL_checknumber yields a double, and the cast to float drops precision: for
			// example, 0.1 is stored as the nearest float, 0.100000001.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fadeTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// ToColor reads slot 2 as a Color value; the whole color is replaced, not merged
			// channel by channel.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.fadeColor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeAlpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// luaL_checkboolean raises a Lua error unless slot 2 is a boolean, so a number such as
			// 0 or 1 is rejected.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.fadeAlpha = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index fadeAlpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_waitForDownload(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// The same boolean check as fadeAlpha, so waitForDownload only ever receives true or
			// false.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.waitForDownload = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index waitForDownload on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_UIEffectBase(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOImage obj = (VELNOZO.VELNOZOImage)o;
			// CheckObject raises a Lua error unless slot 2 is a UIEffectBase, so only that
			// component type reaches m_UIEffectBase.
			Coffee.UIExtensions.UIEffectBase arg0 = (Coffee.UIExtensions.UIEffectBase)LuaInterface.ToLua.CheckObject<Coffee.UIExtensions.UIEffectBase>(L, 2);
			obj.m_UIEffectBase = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// This setter reuses the getter's nil-index message, so both directions report a nil
			// receiver the same way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, @"attempt to index m_UIEffectBase on a nil value");
		}
	}
}
