// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.Component with its base, UnityEngine.Object.
public class UnityEngine_ComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base is UnityEngine.Object, so this class adds the component lookups and the
		// gameObject, transform, name and tag accessors; name and tag get setters, while
		// gameObject and transform get null and stay read-only.
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
		L.RegFunction("CompareTag", new LuaInterface.LuaCSFunction(CompareTag));
		L.RegFunction("GetComponent", new LuaInterface.LuaCSFunction(GetComponent));
		L.RegFunction("TryGetComponent", new LuaInterface.LuaCSFunction(TryGetComponent));
		L.RegFunction("GetComponentInChildren", new LuaInterface.LuaCSFunction(GetComponentInChildren));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("gameObject", new LuaInterface.LuaCSFunction(get_gameObject), null);
		L.RegVar("transform", new LuaInterface.LuaCSFunction(get_transform), null);
		L.RegVar("name", new LuaInterface.LuaCSFunction(get_name), new LuaInterface.LuaCSFunction(set_name));
		L.RegVar("tag", new LuaInterface.LuaCSFunction(get_tag), new LuaInterface.LuaCSFunction(set_tag));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompareTag(System.IntPtr L)
	{
		try
		{
			// The count of two includes the receiver, so Lua calls this with colon syntax,
			// comp:CompareTag(tag), putting the component in slot 1 and the tag string in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.CompareTag(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// A Lua C function returns how many values it pushed; here that is the single boolean.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// This overload looks a component up by its type name given as a string; when none
			// matches, Unity returns null and Lua receives nil.
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TryGetComponent(System.IntPtr L)
	{
		try
		{
			// Three slots are required although slot 3 is never read; only the receiver in slot 1
			// and the type in slot 2, resolved by CheckMonoType, are used.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			UnityEngine.Component arg1;
			System.Boolean o = obj.TryGetComponent(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.Push(L, arg1);
			// Two values are returned in order: the found flag, then the component, which is nil
			// when the flag is false.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInChildren(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			// Slot 3 is the includeInactive flag: with true, inactive child objects are searched
			// as well.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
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
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// As in the Behaviour wrapper, Unity's == on UnityEngine.Object decides, so a
			// destroyed component equals nil.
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
	static int get_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Getters read the receiver with ToObject and a plain cast rather than CheckObject:
			// nil becomes null and the member access throws, a wrong type throws at the cast, and
			// both are caught below.
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception gets the receiver and a message naming the member, and converts the
			// caught exception into a Lua error for the calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			System.String ret = obj.name;
			// The name travels to Lua as a plain string, so the pushed value is a copy unaffected
			// by later renames.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Setting name on a component renames its GameObject, since a component shares the
			// name of the object it sits on.
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			System.String ret = obj.tag;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Unity throws when the tag is not defined in the project's tag list; the catch below
			// reports it as a Lua error instead of storing the tag.
			obj.tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}
}
