// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldHUDSetting with its base, WorldObject.WorldLODSetting.
public class WorldObject_WorldHUDSettingWrap
{
	/// <summary>
	/// Builds the Lua class table for WorldObject.WorldHUDSetting. Every name registered between
	/// BeginClass and EndClass becomes a function or field that Lua scripts can use on instances of
	/// that type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming WorldObject.WorldLODSetting as the base lets Lua code on a HUD setting reach
		// members that the base type's wrapper registers, such as range and CheckLOD. Those
		// members are not repeated in this class.
		L.BeginClass(typeof(WorldObject.WorldHUDSetting), typeof(WorldObject.WorldLODSetting));
		L.RegFunction("GetScale", new LuaInterface.LuaCSFunction(GetScale));
		L.RegFunction("GetAnchoredPosition", new LuaInterface.LuaCSFunction(GetAnchoredPosition));
		L.RegFunction("CreateObject", new LuaInterface.LuaCSFunction(CreateObject));
		// Lua calls New(...) to run the eight-argument constructor. The C# wrapper has a different
		// name, so search for New when tracing construction from scripts.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldHUDSetting));
		// Sends Lua's tostring on an instance to the shared ToLua helper, not to a function in
		// this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so Lua reads of the field and Lua assignments
		// to it both go through the static functions below. Every field registered here follows
		// the same pattern.
		L.RegVar("handle", new LuaInterface.LuaCSFunction(get_handle), new LuaInterface.LuaCSFunction(set_handle));
		L.RegVar("abName", new LuaInterface.LuaCSFunction(get_abName), new LuaInterface.LuaCSFunction(set_abName));
		L.RegVar("assetName", new LuaInterface.LuaCSFunction(get_assetName), new LuaInterface.LuaCSFunction(set_assetName));
		L.RegVar("rate", new LuaInterface.LuaCSFunction(get_rate), new LuaInterface.LuaCSFunction(set_rate));
		L.RegVar("offset", new LuaInterface.LuaCSFunction(get_offset), new LuaInterface.LuaCSFunction(set_offset));
		L.RegVar("pivot", new LuaInterface.LuaCSFunction(get_pivot), new LuaInterface.LuaCSFunction(set_pivot));
		L.RegVar("super", new LuaInterface.LuaCSFunction(get_super), new LuaInterface.LuaCSFunction(set_super));
		// Closes the table opened by BeginClass. Any further registration for this type must come
		// before this call.
		L.EndClass();
	}

	/// <summary>
	/// Lua-visible obj:GetScale(n). It expects exactly the instance and one number, and returns one
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetScale(System.IntPtr L)
	{
		try
		{
			// The receiver counts as an argument, so a colon-syntax call passes 2. A dot call that
			// leaves out the instance fails here, before GetScale on the object runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 1);
			// luaL_checknumber returns a double, which is narrowed to float here. A Lua value such
			// as 0.1 therefore reaches GetScale as the nearest single-precision number.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetScale(arg0);
			// Returning 1 tells Lua that one value, the scale, was left on the stack.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Any C# exception, including a failed argument check, is turned into a Lua error
			// instead of propagating out of the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-visible obj:GetAnchoredPosition(v). It takes a Vector3 and returns the Vector2 that the
	/// setting computes from it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAnchoredPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 1);
			// Reads the second stack slot as a Unity Vector3. The count check above has already
			// ensured that the slot exists.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector2 o = obj.GetAnchoredPosition(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CreateObject is registered again for this type, so a Lua call on a HUD setting checks its
	/// receiver as a WorldHUDSetting. The call returns the GameObject produced by that object's
	/// CreateObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 1);
			UnityEngine.GameObject o = obj.CreateObject();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the Lua New function. Arguments are taken by position, so callers must pass them in
	/// this order: a Vector2, three strings, two Vector2 values, a number and a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldHUDSetting(System.IntPtr L)
	{
		try
		{
			// Exactly eight arguments are required. There are no overloads or defaults, so leaving
			// off a trailing argument fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			UnityEngine.Vector2 arg4 = LuaInterface.ToLua.ToVector2(L, 5);
			UnityEngine.Vector2 arg5 = LuaInterface.ToLua.ToVector2(L, 6);
			// The seventh argument is narrowed from double to float before the constructor sees
			// it.
			System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			UnityEngine.Vector3 arg7 = LuaInterface.ToLua.ToVector3(L, 8);
			WorldObject.WorldHUDSetting o = new WorldObject.WorldHUDSetting(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			// Hands the new object to Lua as an instance whose members are the ones built in
			// Register.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for handle. It takes the receiver at index 1 without an argument-count check and
	/// pushes the string back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_handle(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver leaves o null, so the field access below
			// throws and the catch block reports the failure.
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			System.String ret = obj.handle;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o lets the error handler tell a nil receiver apart from other failures. A
			// nil receiver is reported with this message, which names the field.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index handle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_handle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// CheckString validates the new value. If it throws, the assignment below never runs
			// and handle keeps its old value.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.handle = arg0;
			// A setter returns 0 because it leaves no results on the Lua stack.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index handle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_abName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			System.String ret = obj.abName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index abName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_abName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// abName and assetName use the same string read and write pattern as handle.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.abName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index abName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			System.String ret = obj.assetName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_assetName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.assetName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// rate is a Vector2, a value type, so Lua receives a copy. Changing its x or y in Lua
			// alters nothing here until the whole vector is assigned back through set_rate.
			UnityEngine.Vector2 ret = obj.rate;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// Replaces the whole vector at once. To change one component, Lua must read the
			// vector, modify it and reassign it through this setter.
			obj.rate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_offset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// offset on this type is a Vector2, copied out to Lua in the same way as rate.
			UnityEngine.Vector2 ret = obj.offset;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_offset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.offset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			System.Single ret = obj.pivot;
			// pivot is a float and reaches Lua as an ordinary number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// Narrowed to float, so pivot stores single precision even though Lua numbers are
			// doubles.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pivot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_super(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// The Vector3 field named super is pushed as a value copy, like the Vector2 fields
			// above.
			UnityEngine.Vector3 ret = obj.super;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index super on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_super(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldHUDSetting obj = (WorldObject.WorldHUDSetting)o;
			// ToVector3 converts the Lua value into a new Vector3, which is then stored as a
			// whole.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.super = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index super on a nil value");
		}
	}
}
