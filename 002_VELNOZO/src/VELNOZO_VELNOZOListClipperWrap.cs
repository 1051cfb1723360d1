// Generated from the built assembly in ToLua's wrap form: binds VELNOZO.VELNOZOListClipper with its base, UnityEngine.MonoBehaviour.
public class VELNOZO_VELNOZOListClipperWrap
{
	/// <summary>
	/// Builds the Lua class table for VELNOZO.VELNOZOListClipper. It must run on a LuaState before
	/// any Lua code uses this type. Every RegFunction and RegVar call has to sit between BeginClass
	/// and EndClass, because EndClass closes the table they are added to.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base links this table to the base's table, so Lua looks up
		// members that are not registered here in the base type's bindings.
		L.BeginClass(typeof(VELNOZO.VELNOZOListClipper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RefreshVisible", new LuaInterface.LuaCSFunction(RefreshVisible));
		L.RegFunction("OnItemClipped", new LuaInterface.LuaCSFunction(OnItemClipped));
		L.RegFunction("OnItemRefresh", new LuaInterface.LuaCSFunction(OnItemRefresh));
		// Mapping __eq to op_Equality makes Lua's == on two of these objects use Unity's equality
		// instead of comparing the userdata directly.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring uses ToLua's shared op_ToString instead of a wrapper of its own.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter wrapper with a setter wrapper, so Lua can read and assign the
		// member as a plain field.
		L.RegVar("ItemList", new LuaInterface.LuaCSFunction(get_ItemList), new LuaInterface.LuaCSFunction(set_ItemList));
		L.RegVar("TopBound", new LuaInterface.LuaCSFunction(get_TopBound), new LuaInterface.LuaCSFunction(set_TopBound));
		L.RegVar("BottomBound", new LuaInterface.LuaCSFunction(get_BottomBound), new LuaInterface.LuaCSFunction(set_BottomBound));
		L.RegVar("ViewPort", new LuaInterface.LuaCSFunction(get_ViewPort), new LuaInterface.LuaCSFunction(set_ViewPort));
		L.RegVar("Content", new LuaInterface.LuaCSFunction(get_Content), new LuaInterface.LuaCSFunction(set_Content));
		L.RegVar("IsVertical", new LuaInterface.LuaCSFunction(get_IsVertical), new LuaInterface.LuaCSFunction(set_IsVertical));
		L.RegVar("IsTopDown", new LuaInterface.LuaCSFunction(get_IsTopDown), new LuaInterface.LuaCSFunction(set_IsTopDown));
		L.RegVar("NeedUpdateClip", new LuaInterface.LuaCSFunction(get_NeedUpdateClip), new LuaInterface.LuaCSFunction(set_NeedUpdateClip));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction shape, which
	/// ahead-of-time compiled builds need for functions handed to native Lua code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshVisible(System.IntPtr L)
	{
		try
		{
			// The receiver counts as an argument, so a colon call such as clipper:RefreshVisible()
			// puts exactly 1 value on the stack. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListClipper>(L, 1);
			obj.RefreshVisible();
			// The return value is the number of results left on the Lua stack, and 0 means Lua
			// receives nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any C# exception thrown in the try is turned into a Lua error here instead of
			// escaping into native code. This includes a failed count or type check.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnItemClipped(System.IntPtr L)
	{
		try
		{
			// Exactly four values are expected: the receiver, a RectTransform, a number and a
			// boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListClipper>(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			// luaL_checknumber yields a double, and the C# cast truncates it toward zero. So 3.7
			// arrives as 3 and -1.5 as -1.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.OnItemClipped(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnItemRefresh(System.IntPtr L)
	{
		try
		{
			// Three values: the receiver, a RectTransform and a number, which is truncated to
			// Int32 as in OnItemClipped.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListClipper>(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnItemRefresh(arg0, arg1);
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
			// ToObject does no type check. A Lua nil gives null, and a value that is not a Unity
			// object fails the cast, which the catch reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == overload, under which a destroyed object equals
			// null. So comparing nil with a destroyed clipper yields true.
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
	static int get_ItemList(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver that was read, possibly
		// null, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// Property accessors skip the argument-count check and read the receiver with an
			// unchecked ToObject. A nil receiver becomes null, and the property access on it then
			// throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Collections.Generic.List<UnityEngine.RectTransform> ret = obj.ItemList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ItemList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// The setter checks that the new value is a List<RectTransform> before assigning it,
			// while the receiver is still only cast.
			System.Collections.Generic.List<UnityEngine.RectTransform> arg0 = (System.Collections.Generic.List<UnityEngine.RectTransform>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.RectTransform>>(L, 2);
			obj.ItemList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Int32 ret = obj.TopBound;
			// The Int32 bound goes back to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TopBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TopBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// This uses the same truncating cast as the method arguments, so a bound of 9.9 is
			// stored as 9 and -0.5 as 0.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TopBound = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TopBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BottomBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Int32 ret = obj.BottomBound;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BottomBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BottomBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BottomBound = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BottomBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ViewPort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// The RectTransform is pushed as the single result, and a null reference reaches Lua
			// as nil.
			UnityEngine.RectTransform ret = obj.ViewPort;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ViewPort on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ViewPort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// ViewPort and Content both take a type-checked RectTransform, so assigning a
			// GameObject or another component raises an error before the field changes.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			obj.ViewPort = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ViewPort on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Content(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			UnityEngine.RectTransform ret = obj.Content;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Content on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Content(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			obj.Content = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Content on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsVertical(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// Flags are returned as Lua booleans.
			System.Boolean ret = obj.IsVertical;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsVertical on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsVertical(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// Booleans are read with luaL_checkboolean, which raises a Lua error for a value that
			// is not a boolean instead of coercing it.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsVertical = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsVertical on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsTopDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Boolean ret = obj.IsTopDown;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTopDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsTopDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsTopDown = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTopDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NeedUpdateClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			// NeedUpdateClip is readable and writable from Lua like the other flags. This wrapper
			// only copies the value in and out.
			System.Boolean ret = obj.NeedUpdateClip;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedUpdateClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_NeedUpdateClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListClipper obj = (VELNOZO.VELNOZOListClipper)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.NeedUpdateClip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedUpdateClip on a nil value");
		}
	}
}
