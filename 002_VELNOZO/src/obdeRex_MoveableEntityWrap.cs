// Generated from the built assembly in ToLua's wrap form: binds obdeRex.MoveableEntity with its base, obdeRex.BaseEntity.
public class obdeRex_MoveableEntityWrap
{
	/// <summary>
	/// Registers every binding for the entity type on the Lua state L. All RegFunction and RegVar
	/// calls must sit between BeginClass and EndClass, because they attach to the class table that
	/// BeginClass opens and EndClass closes. Each quoted string is the key Lua code looks up, so
	/// renaming a string changes what Lua scripts must call, even though the C# handler behind it
	/// stays the same.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing BaseEntity as the second type links this class to its base binding. A Lua lookup
		// that finds nothing among the names registered here can then continue into the base
		// type's members.
		L.BeginClass(typeof(obdeRex.MoveableEntity), typeof(obdeRex.BaseEntity));
		// Each RegFunction maps one Lua-visible name to a static handler in this class. Every
		// handler reads its arguments from the Lua stack, calls the entity method of the same name
		// and pushes any result. The metamethod entries below are the only ones whose key differs
		// from the handler name.
		L.RegFunction("OnCreate", new LuaInterface.LuaCSFunction(OnCreate));
		L.RegFunction("InitAtts", new LuaInterface.LuaCSFunction(InitAtts));
		L.RegFunction("InitDir", new LuaInterface.LuaCSFunction(InitDir));
		L.RegFunction("GetDir", new LuaInterface.LuaCSFunction(GetDir));
		L.RegFunction("GetXDir", new LuaInterface.LuaCSFunction(GetXDir));
		L.RegFunction("GetZDir", new LuaInterface.LuaCSFunction(GetZDir));
		L.RegFunction("SetYZDir", new LuaInterface.LuaCSFunction(SetYZDir));
		L.RegFunction("ClearDirInvoke", new LuaInterface.LuaCSFunction(ClearDirInvoke));
		L.RegFunction("BindEntity", new LuaInterface.LuaCSFunction(BindEntity));
		L.RegFunction("UnBindEntity", new LuaInterface.LuaCSFunction(UnBindEntity));
		L.RegFunction("TurnTo", new LuaInterface.LuaCSFunction(TurnTo));
		L.RegFunction("FaceToNow", new LuaInterface.LuaCSFunction(FaceToNow));
		L.RegFunction("FaceTo", new LuaInterface.LuaCSFunction(FaceTo));
		L.RegFunction("FaceToNowWithOffset", new LuaInterface.LuaCSFunction(FaceToNowWithOffset));
		L.RegFunction("FaceToWithOffset", new LuaInterface.LuaCSFunction(FaceToWithOffset));
		L.RegFunction("FaceToEntity", new LuaInterface.LuaCSFunction(FaceToEntity));
		L.RegFunction("FaceToEntityNow", new LuaInterface.LuaCSFunction(FaceToEntityNow));
		L.RegFunction("ChangeDir", new LuaInterface.LuaCSFunction(ChangeDir));
		L.RegFunction("SetZRotationMode", new LuaInterface.LuaCSFunction(SetZRotationMode));
		L.RegFunction("SetZRotationFlag", new LuaInterface.LuaCSFunction(SetZRotationFlag));
		L.RegFunction("SetZRotation", new LuaInterface.LuaCSFunction(SetZRotation));
		L.RegFunction("DoLocalRotation", new LuaInterface.LuaCSFunction(DoLocalRotation));
		L.RegFunction("DoLocalRotationByDotween", new LuaInterface.LuaCSFunction(DoLocalRotationByDotween));
		L.RegFunction("MoveToPositionByDoTween", new LuaInterface.LuaCSFunction(MoveToPositionByDoTween));
		L.RegFunction("MoveToPositionByDoTweenDuration", new LuaInterface.LuaCSFunction(MoveToPositionByDoTweenDuration));
		L.RegFunction("MoveToWorldPositionByDoTween", new LuaInterface.LuaCSFunction(MoveToWorldPositionByDoTween));
		L.RegFunction("MoveToWorldPositionByDoTweenDuration", new LuaInterface.LuaCSFunction(MoveToWorldPositionByDoTweenDuration));
		L.RegFunction("MoveToEntity", new LuaInterface.LuaCSFunction(MoveToEntity));
		L.RegFunction("StopMoveTween", new LuaInterface.LuaCSFunction(StopMoveTween));
		L.RegFunction("SnapToTarget", new LuaInterface.LuaCSFunction(SnapToTarget));
		L.RegFunction("SetMoveFinishAction", new LuaInterface.LuaCSFunction(SetMoveFinishAction));
		L.RegFunction("SetMaxMoveDistance", new LuaInterface.LuaCSFunction(SetMaxMoveDistance));
		L.RegFunction("IsMoveMax", new LuaInterface.LuaCSFunction(IsMoveMax));
		L.RegFunction("SetPause", new LuaInterface.LuaCSFunction(SetPause));
		L.RegFunction("OnRespawn", new LuaInterface.LuaCSFunction(OnRespawn));
		L.RegFunction("OnDespawn", new LuaInterface.LuaCSFunction(OnDespawn));
		// __eq is Lua's equality metamethod, so `a == b` between two wrapped values in Lua is
		// decided by op_Equality further down.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring points at a shared ToLua helper rather than a handler in this class, so
		// tostring(entity) in Lua is formatted by that helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter for one member. Lua reads such as
		// entity.TargetEntityHandle run the first function and assignments run the second. All
		// nine entries here supply both functions.
		L.RegVar("TargetEntityHandle", new LuaInterface.LuaCSFunction(get_TargetEntityHandle), new LuaInterface.LuaCSFunction(set_TargetEntityHandle));
		L.RegVar("SupportDIR", new LuaInterface.LuaCSFunction(get_SupportDIR), new LuaInterface.LuaCSFunction(set_SupportDIR));
		L.RegVar("SupportDIRAnimation", new LuaInterface.LuaCSFunction(get_SupportDIRAnimation), new LuaInterface.LuaCSFunction(set_SupportDIRAnimation));
		L.RegVar("Dir", new LuaInterface.LuaCSFunction(get_Dir), new LuaInterface.LuaCSFunction(set_Dir));
		L.RegVar("m_OffsetDir", new LuaInterface.LuaCSFunction(get_m_OffsetDir), new LuaInterface.LuaCSFunction(set_m_OffsetDir));
		L.RegVar("TurnSpeed", new LuaInterface.LuaCSFunction(get_TurnSpeed), new LuaInterface.LuaCSFunction(set_TurnSpeed));
		L.RegVar("MaxMoveDistance", new LuaInterface.LuaCSFunction(get_MaxMoveDistance), new LuaInterface.LuaCSFunction(set_MaxMoveDistance));
		L.RegVar("MoveSpeed", new LuaInterface.LuaCSFunction(get_MoveSpeed), new LuaInterface.LuaCSFunction(set_MoveSpeed));
		L.RegVar("TargetDir", new LuaInterface.LuaCSFunction(get_TargetDir), new LuaInterface.LuaCSFunction(set_TargetDir));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the static handler as callable from native code.
	/// Ahead-of-time builds need this because Lua reaches these methods through function pointers,
	/// and every handler in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCreate(System.IntPtr L)
	{
		// The try keeps any C# exception from argument conversion or from the entity call inside
		// the handler. The catch hands it to toluaL_exception, so the Lua caller receives an error
		// instead.
		try
		{
			// lua_gettop counts every value on the stack, and that includes the entity at index 1,
			// which is the self passed by colon syntax. For example, entity:OnCreate(1, 2, 3)
			// gives a count of 4, which selects the three-number overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen only by argument count, never by argument type. A count of 4,
			// 5 or 6 maps to three numbers, then one boolean more, then two booleans more. A wrong
			// type at some position therefore fails that position's check rather than falling
			// through to another overload.
			if (count == 4)
			{
				// CheckObject validates that index 1 holds the entity type and returns it. Every
				// other argument is read only after this.
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				// Lua numbers arrive as double and are narrowed to float here, so digits beyond
				// about seven significant places are lost. For example, 1.23456789 passed from Lua
				// reaches OnCreate as 1.2345679.
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Nothing is pushed after the call, so returning 0 tells Lua that the method
				// yields no results.
				obj.OnCreate(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Position 5 goes through a boolean check, so Lua callers should pass true or
				// false explicitly here rather than rely on nil or a number.
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.OnCreate(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				// The six-value form repeats the five-value reads and adds a second boolean at
				// index 6. The three branches share no code, so a change to how a common argument
				// is read has to be repeated in each branch.
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.OnCreate(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// This line is reached for any count other than 4, 5 or 6, including a call with only
			// the entity. luaL_throw raises a Lua error carrying this message, and the handler
			// returns whatever luaL_throw returns.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.OnCreate");
		}
		catch (System.Exception e)
		{
			// An exception raised while reading arguments or inside OnCreate itself ends up here
			// and is converted into a Lua error for the caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitAtts(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount demands exactly four values: the entity plus three tables. A call
			// with fewer or more is rejected before anything is read. InitAtts has a single form,
			// so no count dispatch is needed.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The three arrays are built from the Lua tables at indexes 2 to 4, typed float, int
			// and bool. Each table is converted on its own, so their lengths are not compared with
			// one another here.
			System.Single[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Boolean[] arg2 = LuaInterface.ToLua.CheckBoolArray(L, 4);
			// The freshly built arrays are handed to InitAtts, and this handler keeps no reference
			// to them afterwards.
			obj.InitAtts(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitDir(System.IntPtr L)
	{
		try
		{
			// Exactly two values are expected: the entity and one number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The Lua number is cast from double to int, which truncates toward zero in C#. For
			// example, 3.7 becomes 3 and -2.9 becomes -2, so a fractional value is cut rather than
			// rejected.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InitDir(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDir(System.IntPtr L)
	{
		try
		{
			// Only the entity may be on the stack. Any extra argument makes CheckArgsCount fail,
			// even though GetDir would ignore it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Single o = obj.GetDir();
			// The float result is widened to double for Lua, so a stored 0.1f reads in Lua as
			// about 0.100000001490116. Returning 1 tells Lua that one result was pushed.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetXDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// This follows the same single-result pattern as GetDir: the float is pushed as a Lua
			// number and the handler returns 1.
			System.Single o = obj.GetXDir();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetZDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// Exactly one number is pushed, so `local z = entity:GetZDir()` in Lua receives that
			// value and nothing more.
			System.Single o = obj.GetZDir();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetYZDir(System.IntPtr L)
	{
		try
		{
			// Four values are required. The three numbers at indexes 2, 3 and 4 map in order onto
			// SetYZDir's three float parameters, so swapping them on the Lua side swaps them here
			// too.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetYZDir(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearDirInvoke(System.IntPtr L)
	{
		try
		{
			// ClearDirInvoke takes no arguments, so the entity must be the only value on the
			// stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			obj.ClearDirInvoke();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BindEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The handle arrives as a Lua number and is truncated to int. In C#'s default
			// unchecked context, a double outside the int range converts to an unspecified value,
			// so handles passed from Lua need to be whole numbers within int range.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BindEntity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnBindEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// Only the entity is passed here, unlike BindEntity, which also reads a handle number.
			obj.UnBindEntity();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TurnTo(System.IntPtr L)
	{
		try
		{
			// Three values are required: the entity and two numbers narrowed to float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// TurnTo's boolean is pushed with lua_pushboolean, so Lua receives true or false, and
			// returning 1 matches that single push.
			System.Boolean o = obj.TurnTo(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceToNow(System.IntPtr L)
	{
		try
		{
			// FaceToNow takes the same two floats as TurnTo and also returns one boolean. The two
			// handlers differ only in the entity method they call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean o = obj.FaceToNow(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceTo(System.IntPtr L)
	{
		try
		{
			// FaceTo needs a third number, which makes four stack values in all. Its boolean
			// result is returned exactly as in TurnTo.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Boolean o = obj.FaceTo(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceToNowWithOffset(System.IntPtr L)
	{
		try
		{
			// As in OnCreate, this count includes the entity at index 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Four values select the three-number overload, and five add a trailing boolean. Only
			// the count is compared, so entity:FaceToNowWithOffset(1, 2, 3, nil) still counts 5
			// and reaches the boolean check at index 5, where nil is not a boolean.
			if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Each branch pushes one boolean and returns 1, so a successful call gives Lua
				// exactly one result whichever form was used.
				System.Boolean o = obj.FaceToNowWithOffset(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean o = obj.FaceToNowWithOffset(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Any count other than 4 or 5 ends here with a Lua error that names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.FaceToNowWithOffset");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceToWithOffset(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The two forms take four numbers (count 5) or four numbers plus a boolean (count 6).
			// That is one number more than FaceToNowWithOffset at each count, so argument lists
			// written for one method do not fit the other.
			if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean o = obj.FaceToWithOffset(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean o = obj.FaceToWithOffset(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Counts other than 5 or 6 reach this line and raise a Lua error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.FaceToWithOffset");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceToEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The entity handle is truncated to int, as in BindEntity, while the second argument
			// stays a float.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean o = obj.FaceToEntity(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FaceToEntityNow(System.IntPtr L)
	{
		try
		{
			// FaceToEntityNow takes only the handle, so two stack values in total. The handle is
			// truncated toward zero like every other int read in this class.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.FaceToEntityNow(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The value at index 2 becomes an int by truncation, and index 3 must be a boolean.
			// The boolean that ChangeDir returns is the single value pushed back to Lua.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Boolean o = obj.ChangeDir(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetZRotationMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The number is read as a float and forwarded to SetZRotationMode unchanged, apart
			// from the narrowing from double.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetZRotationMode(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetZRotationFlag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// One boolean is read after the entity and forwarded to SetZRotationFlag.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetZRotationFlag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetZRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// A single float is forwarded to SetZRotation. SetZRotationMode has the same argument
			// shape and differs only in the method it calls, so the two are easy to swap by
			// mistake on the Lua side.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetZRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoLocalRotation(System.IntPtr L)
	{
		try
		{
			// Exactly four values: the entity, a vector, a float and a function.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// Index 2 is converted to a UnityEngine.Vector3, and the float at index 3 follows it.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The Lua function at index 4 is converted to a System.Action before the call, and
			// DoLocalRotation receives that delegate rather than the raw Lua value.
			System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
			obj.DoLocalRotation(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoLocalRotationByDotween(System.IntPtr L)
	{
		try
		{
			// Counts 4, 5 and 6 add arguments in a fixed order. The vector, the ease and one float
			// are always present, a second float is added at count 5, and an Action after that at
			// count 6.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				// The value at index 3 is checked against DG.Tweening.Ease and unboxed by the
				// cast, so a value of another type fails before any rotation call is made.
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.DoLocalRotationByDotween(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.DoLocalRotationByDotween(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.DoLocalRotationByDotween(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end in a Lua error, including a three-value call that omits the float.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.DoLocalRotationByDotween");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToPositionByDoTween(System.IntPtr L)
	{
		try
		{
			// Unlike the Duration variant below, this method also accepts a count of 3, where only
			// the position and ease are given and the two-argument overload of
			// MoveToPositionByDoTween is called.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 3 means entity, Vector3 and Ease. A count of 4 adds a float, and a count
			// of 5 adds an Action after that float, so a completion callback can only be supplied
			// together with the float.
			if (count == 3)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				obj.MoveToPositionByDoTween(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MoveToPositionByDoTween(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The Action sits at index 5 here, while in both Duration variants the callback
				// comes at index 6, after two floats.
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
				obj.MoveToPositionByDoTween(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.MoveToPositionByDoTween");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToPositionByDoTweenDuration(System.IntPtr L)
	{
		try
		{
			// The Duration variant starts at count 4. The position, ease and one float are
			// mandatory, a second float comes at count 5 and an Action at count 6.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MoveToPositionByDoTweenDuration(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.MoveToPositionByDoTweenDuration(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.MoveToPositionByDoTweenDuration(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Counts outside 4 to 6 fail here, including a three-value call that
			// MoveToPositionByDoTween would accept.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.MoveToPositionByDoTweenDuration");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToWorldPositionByDoTween(System.IntPtr L)
	{
		try
		{
			// This uses the same layout and counts as MoveToPositionByDoTween (3, 4 or 5 values)
			// but forwards to MoveToWorldPositionByDoTween, so only the entity method differs
			// between the two handlers.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				obj.MoveToWorldPositionByDoTween(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MoveToWorldPositionByDoTween(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
				obj.MoveToWorldPositionByDoTween(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.MoveToWorldPositionByDoTween");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToWorldPositionByDoTweenDuration(System.IntPtr L)
	{
		try
		{
			// This mirrors MoveToPositionByDoTweenDuration's counts of 4, 5 and 6 and forwards to
			// the world-position variant with the same argument order.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MoveToWorldPositionByDoTweenDuration(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.MoveToWorldPositionByDoTweenDuration(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.MoveToWorldPositionByDoTweenDuration(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.MoveableEntity.MoveToWorldPositionByDoTweenDuration");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToEntity(System.IntPtr L)
	{
		try
		{
			// MoveToEntity has one form: the moving entity, a target entity and an ease, for three
			// values in total.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The target at index 2 is checked as BaseEntity, the base type named in Register,
			// rather than as MoveableEntity.
			obdeRex.BaseEntity arg0 = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 2);
			DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Ease));
			obj.MoveToEntity(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopMoveTween(System.IntPtr L)
	{
		try
		{
			// Two booleans are required after the entity. Both go through boolean checks, so
			// neither can be left out or given as nil.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.StopMoveTween(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SnapToTarget(System.IntPtr L)
	{
		try
		{
			// SnapToTarget takes nothing beyond the entity and pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			obj.SnapToTarget();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoveFinishAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The Lua function at index 2 becomes the System.Action handed to SetMoveFinishAction.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.SetMoveFinishAction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxMoveDistance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The distance is narrowed from the Lua double to a float before SetMaxMoveDistance
			// receives it.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxMoveDistance(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsMoveMax(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// The boolean from IsMoveMax is the single value returned to Lua.
			System.Boolean o = obj.IsMoveMax();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// One boolean is read after the entity and passed to SetPause.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRespawn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// OnRespawn takes only the entity and returns no values to Lua.
			obj.OnRespawn();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDespawn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)LuaInterface.ToLua.CheckObject<obdeRex.MoveableEntity>(L, 1);
			// OnDespawn follows the same shape as OnRespawn: no arguments beyond the entity and no
			// results.
			obj.OnDespawn();
			return 0;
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
			// Exactly two operands are required, matching the two sides Lua supplies when it runs
			// the __eq metamethod.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The operands are read with ToObject and cast to UnityEngine.Object, not to
			// MoveableEntity, so equality is decided at the Unity object level. A non-null operand
			// that is not a UnityEngine.Object makes the cast throw, and the catch reports that
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator is used here, so two references to the same object
			// compare true, and a destroyed object compares equal to null.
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
	static int get_TargetEntityHandle(System.IntPtr L)
	{
		// o is declared before the try so that the catch can still pass it to the error report,
		// including when it is null.
		object o = null;

		try
		{
			// ToLua.ToObject returns the value as a plain object. The entity type is enforced only
			// by the cast on the next line, unlike the CheckObject calls in the method handlers.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A null o passes this cast and then fails at the member read. The catch reports that
			// failure with the field-specific message.
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			System.Int32 ret = obj.TargetEntityHandle;
			// lua_pushinteger is used for this int member, whereas the float members below are
			// pushed with lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetEntityHandle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TargetEntityHandle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The new handle is truncated from the Lua number to int, so assigning 12.9 from Lua
			// stores 12.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TargetEntityHandle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetEntityHandle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SupportDIR(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The boolean getters follow the same read-cast-access steps as the int getter above.
			// Only the push call changes.
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			System.Boolean ret = obj.SupportDIR;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDIR on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SupportDIR(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The assigned value must be a boolean. A nil assignment from Lua fails the check
			// instead of storing false.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SupportDIR = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDIR on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SupportDIRAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			System.Boolean ret = obj.SupportDIRAnimation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDIRAnimation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SupportDIRAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// Like SupportDIR, this setter accepts only a Lua boolean for the new value.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SupportDIRAnimation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SupportDIRAnimation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			System.Single ret = obj.Dir;
			// The float is widened to double for Lua. For example, a stored 0.1f reads as about
			// 0.100000001490116, so exact equality tests in Lua can miss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Dir on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The assigned number is narrowed to float, so reading Dir back may not give exactly
			// the double that Lua wrote.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Dir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Dir on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_OffsetDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// m_OffsetDir is exposed under its own field name, so Lua accesses it as
			// entity.m_OffsetDir.
			System.Single ret = obj.m_OffsetDir;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OffsetDir on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_OffsetDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// Writes go straight to the member with no range handling here, apart from the
			// narrowing to float.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_OffsetDir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OffsetDir on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TurnSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// This follows the same float getter pattern as Dir: one number is pushed and the
			// handler returns 1.
			System.Single ret = obj.TurnSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TurnSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TurnSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The new turn speed is narrowed to float and stored as given. Negative or zero values
			// are passed through unchanged.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TurnSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TurnSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxMoveDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// MaxMoveDistance can also be set through SetMaxMoveDistance. This getter reads the
			// member directly.
			System.Single ret = obj.MaxMoveDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxMoveDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaxMoveDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The direct assignment stores the value on the member itself rather than going
			// through the SetMaxMoveDistance method registered above.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MaxMoveDistance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxMoveDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MoveSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// One number is pushed, widened from the stored float.
			System.Single ret = obj.MoveSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MoveSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The new speed is narrowed to float before assignment. For example, 2.5 from Lua is
			// stored exactly, while 0.1 becomes the nearest float.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MoveSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TargetDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The getter for the last member registered follows the same read, cast, push and
			// return-1 steps as the other float getters.
			System.Single ret = obj.TargetDir;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetDir on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TargetDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.MoveableEntity obj = (obdeRex.MoveableEntity)o;
			// The value is narrowed to float and assigned. As with every setter in this class, the
			// handler returns 0 because it pushes nothing.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TargetDir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetDir on a nil value");
		}
	}
}
