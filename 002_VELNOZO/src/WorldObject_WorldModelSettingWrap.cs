// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldModelSetting with its base, WorldObject.WorldLODSetting.
public class WorldObject_WorldModelSettingWrap
{
	/// <summary>
	/// Builds the Lua class table for WorldObject.WorldModelSetting, which extends the LOD setting
	/// with height, offset and sound fields.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// No New is registered here, so Lua cannot construct a WorldModelSetting through this
		// binding. NewObj below is an instance method called on an existing setting.
		L.BeginClass(typeof(WorldObject.WorldModelSetting), typeof(WorldObject.WorldLODSetting));
		L.RegFunction("AddSound", new LuaInterface.LuaCSFunction(AddSound));
		L.RegFunction("CreateObject", new LuaInterface.LuaCSFunction(CreateObject));
		L.RegFunction("NewObj", new LuaInterface.LuaCSFunction(NewObj));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// height, offset and sound each get both a getter and a setter, so Lua can read and assign
		// all three.
		L.RegVar("height", new LuaInterface.LuaCSFunction(get_height), new LuaInterface.LuaCSFunction(set_height));
		L.RegVar("offset", new LuaInterface.LuaCSFunction(get_offset), new LuaInterface.LuaCSFunction(set_offset));
		L.RegVar("sound", new LuaInterface.LuaCSFunction(get_sound), new LuaInterface.LuaCSFunction(set_sound));
		L.EndClass();
	}

	/// <summary>
	/// Lua-visible obj:AddSound(go). It hands a GameObject to the setting and returns nothing to
	/// Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddSound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 1);
			// CheckObject<GameObject> rejects a second argument of another type before the
			// setting's method is called.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.AddSound(arg0);
			// Zero results, because the call is made only for its effect.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registered separately from the base wrapper's CreateObject, so the receiver is checked as a
	/// WorldModelSetting.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 1);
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
	/// Lua-visible obj:NewObj(). It takes only the receiver and returns the GameObject from the
	/// setting's NewObj. It has the same Lua shape as CreateObject but calls a different method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NewObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 1);
			UnityEngine.GameObject o = obj.NewObj();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			// height is a float and reaches Lua as a number.
			System.Single ret = obj.height;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			// The assigned Lua number is narrowed to float before it is stored.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_offset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			// offset here is a Vector3, unlike the Vector2 offset bound on WorldHUDSetting. Lua
			// helpers shared between the two types must allow for the different shapes.
			UnityEngine.Vector3 ret = obj.offset;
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
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Stores a new Vector3 as a whole. Components edited on a vector read from get_offset
			// do not reach the object without this call.
			obj.offset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			// Pushes the WorldModelSound stored in the field. Its id, volume and distance are
			// bound in WorldObject_WorldModelSoundWrap.
			WorldObject.WorldModelSound ret = obj.sound;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldModelSetting obj = (WorldObject.WorldModelSetting)o;
			// Unlike the number and vector setters above, this one uses CheckObject. Assigning a
			// value that is not a WorldModelSound raises an error and leaves sound unchanged.
			WorldObject.WorldModelSound arg0 = (WorldObject.WorldModelSound)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSound>(L, 2);
			obj.sound = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sound on a nil value");
		}
	}
}
