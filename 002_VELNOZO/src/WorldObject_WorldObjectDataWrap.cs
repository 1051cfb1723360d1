// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldObjectData with its base, System.Object.
public class WorldObject_WorldObjectDataWrap
{
	/// <summary>
	/// Registers WorldObjectData: instance methods, a "New" entry for construction from Lua, the
	/// tostring hook and eight properties. Seven methods and New choose a C# overload from how many
	/// values are on the Lua stack; the rest require one exact count.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldObjectData), typeof(System.Object));
		L.RegFunction("BindLuaData", new LuaInterface.LuaCSFunction(BindLuaData));
		L.RegFunction("Setting", new LuaInterface.LuaCSFunction(Setting));
		L.RegFunction("SetPosition", new LuaInterface.LuaCSFunction(SetPosition));
		L.RegFunction("UpdatePositionByModel", new LuaInterface.LuaCSFunction(UpdatePositionByModel));
		L.RegFunction("CreateObject", new LuaInterface.LuaCSFunction(CreateObject));
		L.RegFunction("CreateSymbol", new LuaInterface.LuaCSFunction(CreateSymbol));
		L.RegFunction("DisposeObject", new LuaInterface.LuaCSFunction(DisposeObject));
		L.RegFunction("DisposeSymbol", new LuaInterface.LuaCSFunction(DisposeSymbol));
		L.RegFunction("ChangeLOD", new LuaInterface.LuaCSFunction(ChangeLOD));
		L.RegFunction("SetAnimation", new LuaInterface.LuaCSFunction(SetAnimation));
		L.RegFunction("StopAnimation", new LuaInterface.LuaCSFunction(StopAnimation));
		L.RegFunction("SetFlipX", new LuaInterface.LuaCSFunction(SetFlipX));
		L.RegFunction("SetRotation", new LuaInterface.LuaCSFunction(SetRotation));
		L.RegFunction("ChangeModelSettting", new LuaInterface.LuaCSFunction(ChangeModelSettting));
		L.RegFunction("SetMoving", new LuaInterface.LuaCSFunction(SetMoving));
		L.RegFunction("PlayModelEffect", new LuaInterface.LuaCSFunction(PlayModelEffect));
		L.RegFunction("StopModelEffect", new LuaInterface.LuaCSFunction(StopModelEffect));
		L.RegFunction("StopModelAllEffect", new LuaInterface.LuaCSFunction(StopModelAllEffect));
		L.RegFunction("HideModelAllEffect", new LuaInterface.LuaCSFunction(HideModelAllEffect));
		L.RegFunction("ChangeModelColor", new LuaInterface.LuaCSFunction(ChangeModelColor));
		L.RegFunction("ChangeModelMount", new LuaInterface.LuaCSFunction(ChangeModelMount));
		L.RegFunction("ChangeModelSlotIcon", new LuaInterface.LuaCSFunction(ChangeModelSlotIcon));
		L.RegFunction("ClearModelMount", new LuaInterface.LuaCSFunction(ClearModelMount));
		L.RegFunction("ShowShadow", new LuaInterface.LuaCSFunction(ShowShadow));
		L.RegFunction("SetModelScale", new LuaInterface.LuaCSFunction(SetModelScale));
		L.RegFunction("SetModelFreeze", new LuaInterface.LuaCSFunction(SetModelFreeze));
		L.RegFunction("GetModelEntity", new LuaInterface.LuaCSFunction(GetModelEntity));
		// Lua builds an object with WorldObjectData.New(...), which is routed to the constructor
		// wrapper further down rather than to a C# method named New.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldObjectData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// All eight properties get null setters, so Lua cannot assign them. State is changed
		// instead through bound methods such as SetPosition, SetMoving or BindLuaData.
		L.RegVar("Key", new LuaInterface.LuaCSFunction(get_Key), null);
		L.RegVar("Position", new LuaInterface.LuaCSFunction(get_Position), null);
		L.RegVar("LuaData", new LuaInterface.LuaCSFunction(get_LuaData), null);
		L.RegVar("HUD", new LuaInterface.LuaCSFunction(get_HUD), null);
		L.RegVar("Model", new LuaInterface.LuaCSFunction(get_Model), null);
		L.RegVar("Symbol", new LuaInterface.LuaCSFunction(get_Symbol), null);
		L.RegVar("Moving", new LuaInterface.LuaCSFunction(get_Moving), null);
		L.RegVar("CanClick", new LuaInterface.LuaCSFunction(get_CanClick), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BindLuaData(System.IntPtr L)
	{
		try
		{
			// BindLuaData requires exactly the receiver and one table.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// CheckLuaTable requires a Lua table at index 2 and wraps it as a LuaTable for the C#
			// side.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.BindLuaData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Setting(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, including the receiver. That count picks
			// the overload: 1 calls Setting(), 2 adds a WorldModelSetting, 3 adds a
			// WorldHUDSetting, and 4 adds a WorldSymbolSetting.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// For example, obj:Setting(model, hud) puts obj, model and hud on the stack. The count
			// is 3, so the branch passing two settings runs.
			if (count == 1)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				obj.Setting();
				return 0;
			}
			else if (count == 2)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				WorldObject.WorldModelSetting arg0 = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 2);
				obj.Setting(arg0);
				return 0;
			}
			else if (count == 3)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				WorldObject.WorldModelSetting arg0 = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 2);
				// The settings must come in this fixed order: model, then HUD, then symbol. A HUD
				// setting alone cannot be passed, because position 2 is always read as a
				// WorldModelSetting.
				WorldObject.WorldHUDSetting arg1 = (WorldObject.WorldHUDSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 3);
				obj.Setting(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				WorldObject.WorldModelSetting arg0 = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 2);
				WorldObject.WorldHUDSetting arg1 = (WorldObject.WorldHUDSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldHUDSetting>(L, 3);
				WorldObject.WorldSymbolSetting arg2 = (WorldObject.WorldSymbolSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldSymbolSetting>(L, 4);
				obj.Setting(arg0, arg1, arg2);
				return 0;
			}
			// Any other count, such as 5, falls through to luaL_throw, which raises a Lua error
			// naming the method. Overloads are chosen only by the number of arguments, never by
			// their types.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.Setting");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// ToVector3 reads index 2 as a Unity Vector3, which is passed to SetPosition.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdatePositionByModel(System.IntPtr L)
	{
		try
		{
			// UpdatePositionByModel takes no arguments beyond the receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			obj.UpdatePositionByModel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// CreateObject's one argument is read as a double and narrowed to float.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CreateObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateSymbol(System.IntPtr L)
	{
		try
		{
			// CreateSymbol, DisposeObject and DisposeSymbol each accept only the receiver; a call
			// with any extra value fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			obj.CreateSymbol();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			obj.DisposeObject();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeSymbol(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			obj.DisposeSymbol();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeLOD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// ChangeLOD takes a float, read and narrowed the same way as CreateObject's argument.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ChangeLOD(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnimation(System.IntPtr L)
	{
		try
		{
			// SetAnimation accepts 2 to 4 stack values: the receiver, an int, then optionally a
			// float, then optionally a callback. A later argument is read only when the count
			// includes it.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				// Casting the double to Int32 truncates toward zero, so a Lua value of 2.7 calls
				// SetAnimation(2) and -1.5 becomes -1.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetAnimation(arg0);
				return 0;
			}
			else if (count == 3)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetAnimation(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// CheckDelegate turns the Lua function at index 4 into a UnityAction<int>, so C#
				// can later invoke it with an int argument.
				UnityEngine.Events.UnityAction<System.Int32> arg2 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 4);
				obj.SetAnimation(arg0, arg1, arg2);
				return 0;
			}
			// A call with only the receiver, or with five or more values, reaches this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.SetAnimation");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopAnimation(System.IntPtr L)
	{
		try
		{
			// StopAnimation has a single signature and needs exactly three values: receiver, int
			// and float. The int is truncated like SetAnimation's.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.StopAnimation(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// SetFlipX, SetMoving, ShowShadow and SetModelFreeze each take exactly one boolean
			// after the receiver.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetFlipX(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// SetRotation reads its Vector3 the same way SetPosition does, and needs exactly two
			// stack values.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeModelSettting(System.IntPtr L)
	{
		try
		{
			// ChangeModelSettting takes a float alone (count 2) or a float followed by a
			// WorldModelSetting (count 3). The float always comes first in both forms.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.ChangeModelSettting(arg0);
				return 0;
			}
			else if (count == 3)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				WorldObject.WorldModelSetting arg1 = (WorldObject.WorldModelSetting)LuaInterface.ToLua.CheckObject<WorldObject.WorldModelSetting>(L, 3);
				obj.ChangeModelSettting(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.ChangeModelSettting");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoving(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMoving(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayModelEffect(System.IntPtr L)
	{
		try
		{
			// PlayModelEffect needs at least the receiver, an int and two Vector3 values (count
			// 4). Count 5 adds a string, and count 6 adds a string and a boolean, so the boolean
			// cannot be passed without the string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				// The int at index 2 is truncated from the Lua number in the same way as
				// SetAnimation's int.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				obj.PlayModelEffect(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				obj.PlayModelEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.PlayModelEffect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Counts below 4 or above 6 raise this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.PlayModelEffect");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopModelEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// StopModelEffect takes one int, truncated toward zero from the Lua number.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StopModelEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopModelAllEffect(System.IntPtr L)
	{
		try
		{
			// StopModelAllEffect takes only the receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			obj.StopModelAllEffect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideModelAllEffect(System.IntPtr L)
	{
		try
		{
			// HideModelAllEffect runs with no argument (count 1) or with one boolean (count 2).
			// Any other count raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				obj.HideModelAllEffect();
				return 0;
			}
			else if (count == 2)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.HideModelAllEffect(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.HideModelAllEffect");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeModelColor(System.IntPtr L)
	{
		try
		{
			// ChangeModelColor always takes a Color and a float. A count of 4 adds an Action
			// callback read from index 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				// ToColor reads index 2 as a Unity Color.
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.ChangeModelColor(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The Lua function at index 4 is wrapped as a parameterless Action.
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				obj.ChangeModelColor(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.ChangeModelColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeModelMount(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// ChangeModelMount needs six stack values, or seven when an Action callback is added
			// at the end. The first five arguments are the same in both forms.
			if (count == 6)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// CheckNumberArray reads index 3 as an int[], converting each element of the Lua
				// value to Int32.
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// Index 6 is read as a Vector3, and it is the last argument when the count is 6.
				UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
				obj.ChangeModelMount(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
				System.Action arg5 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
				obj.ChangeModelMount(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectData.ChangeModelMount");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeModelSlotIcon(System.IntPtr L)
	{
		try
		{
			// ChangeModelSlotIcon has no overloads and needs exactly the receiver plus two
			// strings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ChangeModelSlotIcon(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearModelMount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// ClearModelMount takes only the receiver.
			obj.ClearModelMount();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowShadow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ShowShadow(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetModelScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			// SetModelScale takes one number narrowed to float.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetModelScale(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetModelFreeze(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetModelFreeze(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetModelEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 1);
			EntitySystem.Entity o = obj.GetModelEntity();
			// The Entity returned by GetModelEntity goes through the generic Push as the single
			// result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldObjectData(System.IntPtr L)
	{
		try
		{
			// New has no receiver, so the count is the real number of arguments: 2 passes a string
			// and a Vector3, and 3 adds a boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// The string is read from index 1, not index 2, because New is called on the class
				// table, as in WorldObjectData.New(s, pos), with no object in front of the
				// arguments.
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				WorldObject.WorldObjectData o = new WorldObject.WorldObjectData(arg0, arg1);
				// The new object is pushed and 1 returned, so New gives the constructed object
				// back to Lua.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				WorldObject.WorldObjectData o = new WorldObject.WorldObjectData(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any count other than 2 or 3 raises an error that names the constructor.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldObjectData.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Key(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			System.String ret = obj.Key;
			// Key is pushed as a Lua string. There is no setter, so the value can only be read
			// from Lua.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Key on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			// Position is a Vector3 struct, so ret is the value as it stood at this read. Changing
			// the returned value in Lua does not move the object; SetPosition is the bound way to
			// do that.
			UnityEngine.Vector3 ret = obj.Position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			LuaInterface.LuaTable ret = obj.LuaData;
			// LuaData is returned through the generic Push as the single result.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HUD(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			WorldObject.WorldHUDData ret = obj.HUD;
			// HUD, Model and Symbol each go through the generic Push and come back as one value.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HUD on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Model(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			WorldObject.WorldModelData ret = obj.Model;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Model on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Symbol(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			WorldObject.WorldSymbolData ret = obj.Symbol;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Symbol on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Moving(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			System.Boolean ret = obj.Moving;
			// Moving is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Moving on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldObjectData obj = (WorldObject.WorldObjectData)o;
			System.Boolean ret = obj.CanClick;
			// CanClick is pushed as a Lua boolean, like Moving, and also has no setter.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// As with every getter here, a nil receiver is reported with the property's name
			// through the message passed to toluaL_exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanClick on a nil value");
		}
	}
}
