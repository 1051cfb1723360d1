// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldMoveMoment3D with its base, WorldObject.WorldMoveMoment.
public class WorldObject_WorldMoveMoment3DWrap
{
	/// <summary>
	/// Registers the Lua class for WorldMoveMoment3D in the given state. It has the same method set
	/// as the 2D wrap, but the second constructor and Spawn argument is a Vector3 instead of a
	/// float, and the extra field is rotation.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument makes WorldMoveMoment the base table, so position, animation and
		// Clone resolve through the base wrap.
		L.BeginClass(typeof(WorldObject.WorldMoveMoment3D), typeof(WorldObject.WorldMoveMoment));
		L.RegFunction("InitData", new LuaInterface.LuaCSFunction(InitData));
		L.RegFunction("SetData", new LuaInterface.LuaCSFunction(SetData));
		L.RegFunction("Reverse", new LuaInterface.LuaCSFunction(Reverse));
		L.RegFunction("OnRecycle", new LuaInterface.LuaCSFunction(OnRecycle));
		L.RegFunction("Spawn", new LuaInterface.LuaCSFunction(Spawn));
		L.RegFunction("Recycle", new LuaInterface.LuaCSFunction(Recycle));
		L.RegFunction("CloneObject", new LuaInterface.LuaCSFunction(CloneObject));
		// New is routed to _CreateWorldObject_WorldMoveMoment3D, which accepts either 0 or 3
		// arguments.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldMoveMoment3D));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Rotation is registered with a getter and a setter, so Lua can both read it and assign a
		// whole Vector3 to it.
		L.RegVar("rotation", new LuaInterface.LuaCSFunction(get_rotation), new LuaInterface.LuaCSFunction(set_rotation));
		// All registrations must come before this call, which closes the class table.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitData(System.IntPtr L)
	{
		try
		{
			// Four includes self at index 1; the three value arguments follow at indexes 2 to 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Both vectors are read positionally, so swapping them in the Lua call swaps them here
			// with no error, since both have the same type.
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			// The fractional part is dropped: 7.5 becomes 7.
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.InitData(arg0, arg1, arg2);
			// Nothing is pushed, so Lua receives no return value.
			return 0;
		}
		catch (System.Exception e)
		{
			// The C# exception becomes a Lua error at the caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
			// Index 2 must hold a WorldObjectData, or CheckObject raises a Lua type error.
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
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
			obj.Reverse();
			return 0;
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
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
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
			// The count covers every stack value. WorldMoveMoment3D.Spawn(a, b, c) passes 3, while
			// WorldMoveMoment3D:Spawn(a, b, c) adds the class table and raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The static factory's result is pushed as the single return value.
			WorldObject.WorldMoveMoment3D o = WorldObject.WorldMoveMoment3D.Spawn(arg0, arg1, arg2);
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
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
			obj.Recycle();
			return 0;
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
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveMoment3D>(L, 1);
			// The declared result type is the base WorldMoveMoment, even though the call is made
			// on a WorldMoveMoment3D.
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
	static int _CreateWorldObject_WorldMoveMoment3D(System.IntPtr L)
	{
		try
		{
			// Only the argument count chooses the constructor; the types are checked afterward by
			// the conversions.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With no arguments the parameterless constructor runs.
			if (count == 0)
			{
				WorldObject.WorldMoveMoment3D o = new WorldObject.WorldMoveMoment3D();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// For three arguments the order is Vector3, Vector3, int, the same as Spawn.
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				WorldObject.WorldMoveMoment3D o = new WorldObject.WorldMoveMoment3D(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Counts other than 0 and 3 raise this fixed error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldMoveMoment3D.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation(System.IntPtr L)
	{
		// O sits outside the try so the catch can tell a nil self apart and report the nil-value
		// message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)o;
			// Vector3 is a struct, so ret is a copy. Changing components of the pushed value in
			// Lua does not alter obj.rotation until it is assigned back through set_rotation.
			UnityEngine.Vector3 ret = obj.rotation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveMoment3D obj = (WorldObject.WorldMoveMoment3D)o;
			// The new rotation is read from index 2; a non-vector value there raises an error
			// before the field is written.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.rotation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}
}
