// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldMoveTeam with its base, System.Object.
public class WorldObject_WorldMoveTeamWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing System.Object as the base type makes the System.Object binding the parent of
		// this class table, so Lua lookups for members not registered here go to that parent.
		L.BeginClass(typeof(WorldObject.WorldMoveTeam), typeof(System.Object));
		L.RegFunction("OnUpdate", new LuaInterface.LuaCSFunction(OnUpdate));
		L.RegFunction("SetRunning", new LuaInterface.LuaCSFunction(SetRunning));
		L.RegFunction("AddPath", new LuaInterface.LuaCSFunction(AddPath));
		L.RegFunction("RemoveMember", new LuaInterface.LuaCSFunction(RemoveMember));
		L.RegFunction("ContainMember", new LuaInterface.LuaCSFunction(ContainMember));
		L.RegFunction("AddMember", new LuaInterface.LuaCSFunction(AddMember));
		L.RegFunction("Goto", new LuaInterface.LuaCSFunction(Goto));
		L.RegFunction("BindMember", new LuaInterface.LuaCSFunction(BindMember));
		L.RegFunction("ReleaseMember", new LuaInterface.LuaCSFunction(ReleaseMember));
		L.RegFunction("GetMembers", new LuaInterface.LuaCSFunction(GetMembers));
		// Calling Lua's tostring on a team goes to the shared ToLua helper, which returns the
		// object's C# ToString text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// onComplete is the only member in this Register that gets both a getter and a setter, so
		// it is the only one Lua may assign. Key, Pass, Duration and Running get null setters and
		// are read-only from Lua.
		L.RegVar("onComplete", new LuaInterface.LuaCSFunction(get_onComplete), new LuaInterface.LuaCSFunction(set_onComplete));
		L.RegVar("Key", new LuaInterface.LuaCSFunction(get_Key), null);
		L.RegVar("Pass", new LuaInterface.LuaCSFunction(get_Pass), null);
		L.RegVar("Duration", new LuaInterface.LuaCSFunction(get_Duration), null);
		L.RegVar("Running", new LuaInterface.LuaCSFunction(get_Running), null);
		// EndClass closes the table that BeginClass opened, so every RegFunction and RegVar call
		// for this type must come between the two.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under
	/// ahead-of-time compilation. Every wrapper below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		// The try/catch turns any C# exception into a Lua error through toluaL_exception, so no
		// managed exception crosses into native Lua code. This covers argument-check failures and
		// failures inside the team itself.
		try
		{
			// Exactly two stack values are required: the team at index 1 and the number at index
			// 2. Calling team:OnUpdate(dt) puts the team there as the receiver, and any other
			// count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			// luaL_checknumber returns a double, which is narrowed to float here, so the value
			// keeps only single precision. A value that Lua cannot read as a number raises an
			// error before OnUpdate runs.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnUpdate(arg0);
			// Returning 0 tells Lua the call produced no results, so a Lua caller assigning from
			// it gets nil.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRunning(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			// The flag is read as a boolean from index 2 and passed unchanged to SetRunning.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRunning(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			// CheckObject checks the userdata's type before the explicit cast, so a userdata of a
			// different C# type fails there with a Lua error rather than an invalid-cast
			// exception.
			WorldObject.WorldMovePath arg0 = (WorldObject.WorldMovePath)LuaInterface.ToLua.CheckObject<WorldObject.WorldMovePath>(L, 2);
			obj.AddPath(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveMember(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			// RemoveMember, ContainMember and AddMember all take a WorldObjectData at index 2.
			// GetMembers returns an array of that same type, so its elements can be passed
			// straight back to these three.
			WorldObject.WorldObjectData arg0 = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 2);
			obj.RemoveMember(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ContainMember(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			WorldObject.WorldObjectData arg0 = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 2);
			System.Boolean o = obj.ContainMember(arg0);
			// The bool result is pushed as a Lua boolean, and the wrapper returns 1 so the caller
			// receives exactly that one value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddMember(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			WorldObject.WorldObjectData arg0 = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 2);
			obj.AddMember(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Goto(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			// Goto reads its single number the same way OnUpdate does: as a double narrowed to
			// float.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Goto(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BindMember(System.IntPtr L)
	{
		try
		{
			// BindMember takes nothing beyond the receiver, so exactly one stack value is allowed;
			// team:BindMember() supplies it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			obj.BindMember();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReleaseMember(System.IntPtr L)
	{
		try
		{
			// ReleaseMember has the same one-value rule as BindMember.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			obj.ReleaseMember();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMembers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)LuaInterface.ToLua.CheckObject<WorldObject.WorldMoveTeam>(L, 1);
			WorldObject.WorldObjectData[] o = obj.GetMembers();
			// The array from GetMembers is pushed as a single Lua value, and the wrapper reports
			// one result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onComplete(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can still see what was read from index
		// 1 when the property access throws.
		object o = null;

		try
		{
			// Property getters do no argument-count or type check. A value of the wrong type fails
			// at the cast below, and a nil receiver leaves o null, so reading the property throws;
			// both cases end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
			System.Action<System.String, System.Single> ret = obj.onComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o and a message lets the error handler report indexing a nil value when the
			// receiver was nil, instead of only the raw exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onComplete on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onComplete(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
			// CheckDelegate converts the Lua function at index 2 into an Action<string, float>.
			// Because the assignment uses =, it replaces any handler stored before rather than
			// adding to it.
			System.Action<System.String, System.Single> arg0 = (System.Action<System.String, System.Single>)LuaInterface.ToLua.CheckDelegate<System.Action<System.String, System.Single>>(L, 2);
			obj.onComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onComplete on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Key(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
			System.String ret = obj.Key;
			// Key is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Key on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Pass(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
			System.Single ret = obj.Pass;
			// Pass and Duration are floats pushed as Lua numbers, so 0.1f reaches Lua widened to
			// about 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Pass on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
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
	static int get_Running(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldMoveTeam obj = (WorldObject.WorldMoveTeam)o;
			System.Boolean ret = obj.Running;
			// Running is pushed as a Lua boolean. It can only be read from Lua; SetRunning is the
			// bound method that takes a running flag.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Running on a nil value");
		}
	}
}
