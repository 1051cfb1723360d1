// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldMovePath with its base, System.Object.
public class WorldObject_WorldMovePathWrap
{
	/// <summary>
	/// Registers the Lua class for WorldMovePath: five query methods, a three-argument constructor
	/// and four fields.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldMovePath), typeof(System.Object));
		// Each method here takes self plus at most one number and returns one value.
		L.RegFunction("GetCountDuration", new LuaInterface.LuaCSFunction(GetCountDuration));
		L.RegFunction("GetOver", new LuaInterface.LuaCSFunction(GetOver));
		L.RegFunction("GetWay", new LuaInterface.LuaCSFunction(GetWay));
		L.RegFunction("GetTimePosition", new LuaInterface.LuaCSFunction(GetTimePosition));
		L.RegFunction("GetPathMoment", new LuaInterface.LuaCSFunction(GetPathMoment));
		// New has a single form; unlike the moment classes, there is no parameterless constructor.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldMovePath));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The setter slot is null, so Ways, LoopType, Count and Duration are read-only from Lua;
		// only their getters are bound.
		L.RegVar("Ways", new LuaInterface.LuaCSFunction(get_Ways), null);
		L.RegVar("LoopType", new LuaInterface.LuaCSFunction(get_LoopType), null);
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.RegVar("Duration", new LuaInterface.LuaCSFunction(get_Duration), null);
		// This call closes the table that BeginClass opened; all entries above must be registered
		// before it.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCountDuration(System.IntPtr L)
	{
		try
		{
			// Only self is expected, so obj:GetCountDuration() is the valid call shape.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 1);
			// The float result is pushed as a Lua number.
			System.Single o = obj.GetCountDuration();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetOver(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 1);
			// The single number is narrowed to float and passed through unchanged; any range rules
			// belong to GetOver itself.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetOver(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 1);
			// The index is truncated to an int and passed straight through. No conversion between
			// Lua's 1-based numbering and any other numbering happens here.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			WorldObject.WorldMoveWay o = obj.GetWay(arg0);
			// The WorldMoveWay result is pushed as the single return value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimePosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The float argument and the float result pass through with no adjustment in the
			// wrapper.
			System.Single o = obj.GetTimePosition(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPathMoment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The WorldMoveMoment result is pushed, so Lua can use it through the WorldMoveMoment
			// wrap's methods and fields.
			WorldObject.WorldMoveMoment o = obj.GetPathMoment(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldMovePath(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required; any other count raises a Lua error before any
			// conversion.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObjectArray reads argument 1 as an array of WorldMoveWay and raises a Lua error
			// if it cannot be converted.
			WorldObject.WorldMoveWay[] arg0 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldMoveWay>(L, 1);
			// The loop type is checked against the WorldLoopType enum type before being cast.
			WorldObject.WorldLoopType arg1 = (WorldObject.WorldLoopType)LuaInterface.ToLua.CheckObject(L, 2, typeof(WorldObject.WorldLoopType));
			// The int argument is truncated toward zero, so 2.5 becomes 2.
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			WorldObject.WorldMovePath o = new WorldObject.WorldMovePath(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Ways(System.IntPtr L)
	{
		// Kept outside the try so the catch can report the nil-value message when self is nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)o;
			// Ways comes back as a WorldMoveWay array and is pushed as one value.
			WorldObject.WorldMoveWay[] ret = obj.Ways;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Ways on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoopType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)o;
			WorldObject.WorldLoopType ret = obj.LoopType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoopType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)o;
			System.Int32 ret = obj.Count;
			// Count is an int, pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMovePath obj = (WorldObject.WorldMovePath)o;
			// Duration is a float, pushed as a Lua number.
			System.Single ret = obj.Duration;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Duration on a nil value");
		}
	}
}
