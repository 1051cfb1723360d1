// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldMoveWay with its base, System.Object.
public class WorldObject_WorldMoveWayWrap
{
	/// <summary>
	/// Registers WorldMoveWay with three methods, the tostring hook and four read-only properties.
	/// No "New" entry is registered, so Lua cannot construct a way through this binding and works
	/// only with ways handed to it from C#.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldMoveWay), typeof(System.Object));
		L.RegFunction("GetMoment", new LuaInterface.LuaCSFunction(GetMoment));
		L.RegFunction("GetOver", new LuaInterface.LuaCSFunction(GetOver));
		L.RegFunction("GetAnimation", new LuaInterface.LuaCSFunction(GetAnimation));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// All four properties get null setters, so Lua can read but not assign them.
		L.RegVar("Distance", new LuaInterface.LuaCSFunction(get_Distance), null);
		L.RegVar("Duration", new LuaInterface.LuaCSFunction(get_Duration), null);
		L.RegVar("Speed", new LuaInterface.LuaCSFunction(get_Speed), null);
		L.RegVar("Animations", new LuaInterface.LuaCSFunction(get_Animations), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMoment(System.IntPtr L)
	{
		try
		{
			// GetMoment, GetOver and GetAnimation each take the way plus one number, and each
			// requires exactly those two stack values.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveWay>(L, 1);
			// The number arrives as a double and is narrowed to float before GetMoment is called.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			WorldObject.WorldMoveMoment o = obj.GetMoment(arg0);
			// The WorldMoveMoment result goes through ToLua's generic Push and comes back as one
			// value.
			LuaInterface.ToLua.Push(L, o);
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
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveWay>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetOver(arg0);
			// GetOver's float is widened to a Lua number, so 0.25f arrives exactly as 0.25 but
			// 0.1f arrives as about 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveWay>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.GetAnimation(arg0);
			// GetAnimation's Int32 result is pushed with lua_pushinteger, so Lua receives an
			// integer value rather than a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Like every getter in these bindings, this one reads index 1 with ToObject and no
			// type check. A nil or wrong-typed receiver fails inside the try and is reported
			// through the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)o;
			System.Single ret = obj.Distance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Distance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)o;
			System.Single ret = obj.Duration;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Duration on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)o;
			System.Single ret = obj.Speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Animations(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveWay obj = (WorldObject.WorldMoveWay)o;
			// Animations is a Vector3Int struct, so ret holds the value as it stood at this read,
			// and Push converts it for Lua.
			UnityEngine.Vector3Int ret = obj.Animations;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Animations on a nil value");
		}
	}
}
