// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldModelSound with its base, System.Object.
public class WorldObject_WorldModelSoundWrap
{
	/// <summary>
	/// Builds the Lua class table for WorldObject.WorldModelSound. The type is used as the sound
	/// field of a model setting.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldModelSound), typeof(System.Object));
		// New is the only way this binding lets Lua create a sound. The fields registered below
		// can then be read and changed.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldModelSound));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("id", new LuaInterface.LuaCSFunction(get_id), new LuaInterface.LuaCSFunction(set_id));
		L.RegVar("volume", new LuaInterface.LuaCSFunction(get_volume), new LuaInterface.LuaCSFunction(set_volume));
		L.RegVar("distance", new LuaInterface.LuaCSFunction(get_distance), new LuaInterface.LuaCSFunction(set_distance));
		L.EndClass();
	}

	/// <summary>
	/// Backs New. It takes an integer id followed by three numbers, all read with luaL_checknumber,
	/// so a non-numeric argument fails before construction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldModelSound(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required, with no overloads or defaults.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// The double from Lua is truncated toward zero by the Int32 cast, so passing 3.9
			// creates a sound with id 3.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Arguments two to four are each narrowed from double to float and passed on in the
			// order Lua supplied them.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			WorldObject.WorldModelSound o = new WorldObject.WorldModelSound(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			System.Int32 ret = obj.id;
			// id is pushed with lua_pushinteger to match the Int32 field, while volume and
			// distance use number and vector pushes.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			// Same truncation as the constructor, so assigning 2.5 to id stores 2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			// volume is a float and reaches Lua as a number.
			System.Single ret = obj.volume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			// The assigned value is narrowed to float, so volume keeps single precision.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			// distance is a Vector2 copied out to Lua. Changing one component of the returned
			// vector does not change the field.
			UnityEngine.Vector2 ret = obj.distance;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSound obj = (WorldObject.WorldModelSound)o;
			// Stores the converted Vector2 as a whole, so both components of distance are replaced
			// together.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.distance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}
}
