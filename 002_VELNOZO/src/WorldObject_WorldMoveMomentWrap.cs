// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldMoveMoment with its base, System.Object.
public class WorldObject_WorldMoveMomentWrap
{
	/// <summary>
	/// Registers the Lua class for WorldMoveMoment, the base that the 2D and 3D wraps name in their
	/// own BeginClass calls.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// System.Object is given as the base, so this is the root of the moment hierarchy on the
		// Lua side.
		L.BeginClass(typeof(WorldObject.WorldMoveMoment), typeof(System.Object));
		L.RegFunction("InitData", new LuaInterface.LuaCSFunction(InitData));
		L.RegFunction("SetData", new LuaInterface.LuaCSFunction(SetData));
		L.RegFunction("Reverse", new LuaInterface.LuaCSFunction(Reverse));
		// Clone returns System.Object, while CloneObject below returns a typed WorldMoveMoment.
		// The subclasses register only CloneObject, so Clone reaches them through this table.
		L.RegFunction("Clone", new LuaInterface.LuaCSFunction(Clone));
		L.RegFunction("CloneObject", new LuaInterface.LuaCSFunction(CloneObject));
		L.RegFunction("OnRecycle", new LuaInterface.LuaCSFunction(OnRecycle));
		L.RegFunction("Spawn", new LuaInterface.LuaCSFunction(Spawn));
		L.RegFunction("Recycle", new LuaInterface.LuaCSFunction(Recycle));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldMoveMoment));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Position and animation are the shared fields; the subclass wraps do not register them
		// again.
		L.RegVar("position", new LuaInterface.LuaCSFunction(get_position), new LuaInterface.LuaCSFunction(set_position));
		// Animation is an int, so a float assigned from Lua is truncated by set_animation.
		L.RegVar("animation", new LuaInterface.LuaCSFunction(get_animation), new LuaInterface.LuaCSFunction(set_animation));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitData(System.IntPtr L)
	{
		try
		{
			// Three means self plus a Vector3 and an int; obj:InitData(v, n) meets it.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// The double from Lua is truncated toward zero before the call, so 4.8 is passed as 4.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.InitData(arg0, arg1);
			// Void method, so nothing is pushed and 0 is returned.
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is raised as a Lua error instead of crossing back into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			// The data object at index 2 must be a WorldObjectData; another type raises a Lua type
			// error.
			WorldObject.WorldObjectData arg0 = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 2);
			obj.SetData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reverse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			obj.Reverse();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clone(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			// The result is declared as System.Object and is pushed without a downcast.
			System.Object o = obj.Clone();
			LuaInterface.ToLua.Push(L, o);
			// One result goes back to Lua: the clone.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloneObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			// Same call shape as Clone, but the result keeps the WorldMoveMoment type.
			WorldObject.WorldMoveMoment o = obj.CloneObject();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRecycle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			obj.OnRecycle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spawn(System.IntPtr L)
	{
		try
		{
			// Static, so there is no self. Two values are expected at indexes 1 and 2, and a colon
			// call on the class table makes three and fails.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The object Spawn returns is what Lua receives.
			WorldObject.WorldMoveMoment o = WorldObject.WorldMoveMoment.Spawn(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Recycle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment>(L, 1);
			obj.Recycle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldMoveMoment(System.IntPtr L)
	{
		try
		{
			// The stack size alone selects the constructor.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// No arguments: the parameterless constructor is used.
				WorldObject.WorldMoveMoment o = new WorldObject.WorldMoveMoment();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// Two arguments are read as a Vector3 then an int; a wrong type at either index
				// raises a Lua error from the conversion.
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				WorldObject.WorldMoveMoment o = new WorldObject.WorldMoveMoment(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any count other than 0 or 2 raises this message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldMoveMoment.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the possibly nil self, which selects the
		// nil-value message.
		object o = null;

		try
		{
			// No type check is done here; a value of the wrong type fails at the cast and is
			// reported by the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)o;
			// Vector3 is a struct, so ret is a copy. Editing the pushed vector in Lua leaves
			// obj.position unchanged until it is written back through set_position.
			UnityEngine.Vector3 ret = obj.position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)o;
			// ToVector3 reads the new value from index 2; the whole vector replaces position at
			// once.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_animation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)o;
			// The int is pushed with lua_pushinteger, so Lua sees an integer value.
			System.Int32 ret = obj.animation;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_animation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment obj = (WorldObject.WorldMoveMoment)o;
			// A fractional number is truncated, so 3.6 stores 3 and -3.6 stores -3.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.animation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animation on a nil value");
		}
	}
}
