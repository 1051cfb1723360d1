// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldLODSetting with its base, System.Object.
public class WorldObject_WorldLODSettingWrap
{
	/// <summary>
	/// Builds the Lua class table for WorldObject.WorldLODSetting. The HUD and model setting
	/// wrappers name this type as their base.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// System.Object as the base puts this class at the root of the chain that the HUD and
		// model settings extend. Members registered here are therefore reachable on those types in
		// Lua.
		L.BeginClass(typeof(WorldObject.WorldLODSetting), typeof(System.Object));
		L.RegFunction("CheckLOD", new LuaInterface.LuaCSFunction(CheckLOD));
		L.RegFunction("CreateObject", new LuaInterface.LuaCSFunction(CreateObject));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("range", new LuaInterface.LuaCSFunction(get_range), new LuaInterface.LuaCSFunction(set_range));
		L.EndClass();
	}

	/// <summary>
	/// Lua-visible obj:CheckLOD(n). It passes one number, narrowed to float, to the setting and
	/// returns the boolean result to Lua as true or false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckLOD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldLODSetting obj = (WorldObject.WorldLODSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldLODSetting>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.CheckLOD(arg0);
			// Pushes a Lua boolean rather than a number, so Lua callers can test the result
			// directly in an if statement.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the GameObject from this type's CreateObject. The HUD and model wrappers register
	/// their own CreateObject for their receiver types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldLODSetting obj = (WorldObject.WorldLODSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldLODSetting>(L, 1);
			UnityEngine.GameObject o = obj.CreateObject();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_range(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldLODSetting obj = (WorldObject.WorldLODSetting)o;
			// range is a Vector2 copied out to Lua. Edits to the returned vector do not reach the
			// object until the vector is passed to set_range.
			UnityEngine.Vector2 ret = obj.range;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_range(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldLODSetting obj = (WorldObject.WorldLODSetting)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// Stores the converted vector as a whole, replacing both components of range.
			obj.range = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}
}
